/*
 * Registers an external dispatcher command, "DWInformation", that reports the application's
 * settings. The handler reads the current weighing operation, weighing export and special
 * configuration records. It turns each public property into a name/value string pair by
 * reflection, skipping names listed in excludeKey. The pairs are returned as three CategoryInfo
 * groups inside a new AppInfo wrapped in a Response. The FTP and sent-file settings are appended
 * to the export group by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DBLib;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using CSV.DBStore.WeighingExport;
using DBLib.DataManager;
using DoubleWeighing.SpecialConfiguration;
using CSV.DBStore.SentFileOptions;


namespace DoubleWeighing
{
	public class AppInfo
	{
		public List<CategoryInfo> InfoList { get; set; }

		/// <summary>
		/// Each entry is matched against property names converted to lower case, so entries must be
		/// lower case. The list is static and shared by all three collectors.
		/// </summary>
		static public List<string> excludeKey = new List<string> { "id"
															, "state"
															, "lastexporttime"
															, "columnexclusions"
															, "instance"
															, "ischanged"
                                                            , "notifycanceledit"
                                                            , "setcardmanuallystringformat"};

		public AppInfo()
		{
			// The handler is static and builds its own AppInfo for the reply, so it reads no state
			// from the instance that registered it.
			DispatcherProperties.AddExternalCommand("DWInformation", "Double Weighing application informations structure", Function);
		}

		static private Response Function(Request request, string ipRequesting)
		{
			List<CategoryInfo> categories = new List<CategoryInfo>();
            CategoryInfo cateWeighing = new CategoryInfo();
            CategoryInfo cateAutoExp = new CategoryInfo();
            CategoryInfo cateNedap = new CategoryInfo();

			Type weighingCfg = typeof(WeighingOperationCfg);
			cateWeighing.Name = DoubleWeighing.Localization.Resource.uiButtonWeighingOp;
			PropertyInfo[] weighingProperties = weighingCfg.GetProperties();

			Type autoExportCfg = typeof(CSV.DBStore.WeighingExport.WeighingExport);
			cateAutoExp.Name = DoubleWeighing.Localization.Resource.pBtnWeighingExport;
			PropertyInfo[] autoExportProperties = autoExportCfg.GetProperties();

            Type nedapCfg = typeof(SpecialConfigurationCfg);
            cateNedap.Name = DoubleWeighing.Localization.Resource.txt_NedapWeighing;
            PropertyInfo[] nedapProperties = nedapCfg.GetProperties();


			// These records are read on each request, so the reply shows the configuration as it
			// is at that moment.
			WeighingOperationCfg tmpWeighing = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration;
			CSV.DBStore.WeighingExport.WeighingExport tmpAutoExp = CSV.DBStore.WeighingExport.Manager.Record;
            SpecialConfigurationCfg tmpNedap = DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration;

			Dictionary<string, string> dicWeighing = new Dictionary<string, string>();
			Dictionary<string, string> dicAutoExp = new Dictionary<string, string>();
			Dictionary<string, string> dicNedap = new Dictionary<string, string>();

			GetWeighingOp(weighingProperties, tmpWeighing, dicWeighing);
			GetAutoExport(autoExportProperties, tmpAutoExp, dicAutoExp);
			// Dictionary.Add throws on a duplicate key, so these hand-added names must not match a
			// property name already collected from WeighingExport.
			dicAutoExp.Add("EnableFTP", CSV.DBStore.SentFileOptions.Manager.Record.Enabled.ToString());  
			dicAutoExp.Add("HostFolderFTP", CSV.DBStore.SentFileOptions.Manager.Record.FtpHostFolder);
            dicAutoExp.Add("DeleteSentCsvAfter(days)", CSV.DBStore.SentFileOptions.Manager.Record.DelSentFileAfterDays.ToString());
			GetNedap(nedapProperties, tmpNedap, dicNedap);

			cateWeighing.Properties = dicWeighing;
			cateAutoExp.Properties = dicAutoExp;
			cateNedap.Properties = dicNedap; 
			categories.Add(cateWeighing);
            categories.Add(cateAutoExp);
            categories.Add(cateNedap); 

			AppInfo result = new AppInfo { InfoList = categories };
            // The request's Command is echoed back. Status is always true and ID is always 1;
            // ObjectType carries the name of the result's type.
            return new Response { Command = request.Command, Status = true, ID = 1, Object = result, ObjectType = result.GetType().Name };
		}

		static private void GetNedap(PropertyInfo[] nedapProperties, SpecialConfigurationCfg tmpNedap, Dictionary<string, string> nedapDic)
		{
			foreach (PropertyInfo prp in nedapProperties)
			{
				String sName = prp.Name;
				// The value is read through the runtime type of the record by property name. A
				// null value becomes an empty string.
				Object oVal = tmpNedap.GetType().GetProperty(sName).GetValue(tmpNedap, null);

                if (sName == null || !excludeKey.Contains(sName.ToLower()))
                {
                    nedapDic.Add(sName, oVal == null ? "" : oVal.ToString());
                }
			}
		}

		static private void GetAutoExport(PropertyInfo[] autoExportProperties, CSV.DBStore.WeighingExport.WeighingExport tmpAutoExp, Dictionary<string, string> autoExpDic)
		{
			foreach (PropertyInfo prp in autoExportProperties)
			{
				String sName = prp.Name;
				Object oVal = tmpAutoExp.GetType().GetProperty(sName).GetValue(tmpAutoExp, null);

                if (sName == null || !excludeKey.Contains(sName.ToLower()))
                {
                    autoExpDic.Add(sName, oVal == null ? "" : oVal.ToString());
                }
			}
		}

		/// <summary>
		/// Unlike the other collectors, keys here are captions from GetCaption, falling back to the
		/// property name when the caption is empty. Two properties with the same caption would make
		/// Add throw. Exclusion is still checked against the property name.
		/// </summary>
		static private void GetWeighingOp(PropertyInfo[] weighingProperties, WeighingOperationCfg tmpWeighing, Dictionary<string, string> wopDic)
		{

			foreach (PropertyInfo prp in weighingProperties)
			{
				string sCaption, sName = prp.Name;
				sCaption = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.GetCaption(sName);
				if (string.IsNullOrEmpty(sCaption))
				{
					sCaption = sName;
				}
				Object oVal = tmpWeighing.GetType().GetProperty(sName).GetValue(tmpWeighing, null);

				// Any value whose text equals "singleinstance", ignoring case, is skipped whatever
				// the property's name.
				if (oVal != null && oVal.ToString().ToLower() == "singleinstance")
				{
					continue;
				}

                if (sName == null || !excludeKey.Contains(sName.ToLower()))
                {
                    wopDic.Add(sCaption, oVal == null ? "" : oVal.ToString());
                }
			}
		}
        /// <summary>
        /// One group of the reply: a localised category name with its property-name (or caption) to
        /// value-text map.
        /// </summary>
        public class CategoryInfo
        {
            public string Name { get; set; }
            public Dictionary<string, string> Properties { get; set; }
        }
    }
}
