/*
 * Defines the message and data types that travel between the dispatcher and its clients as JSON.
 * StandardJsonSettings leaves out null members, ignores unknown ones when reading and writes enums
 * by name, which suits the many nullable fields of Request and Response. A Response carries its
 * payload in Object, and GetObject turns it into a typed value by turning it back into text and
 * parsing that text again. CompleteScaleData is the serializable form of a scale reading and keeps
 * its status word both as text and as a parsed StatusWord16.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ScaleDefinition;
using CbScaleCommunication;

namespace DBLib
{
    #region DispatcherConst

    public static class DispatcherConst
    {
        //app names
        public const string NAME_APP = "app";
        public const string NAME_APP_CONFIG = "appconfig";
        public const string NAME_OFFLINE_APP = "appOFFLINE";
        
        //connection
        public const int DISPATCHER_PORT = 2201;
        public const char STOP_CHAR = '?';

        //json settings
        public static readonly JsonSerializerSettings StandardJsonSettings;

        #region Constructor
        static DispatcherConst()
        {
            //create standard setting
            StandardJsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                Converters = new List<JsonConverter> { new StringEnumConverter { CamelCaseText = false } }
            };
        }
        #endregion
    }
    #endregion

    #region RandomGenerator

    public static class RandomGenerator
    {
        private static readonly Random rnd = new Random();

        public static int GetRandomNumber()
        {
            // The upper bound of Random.Next is exclusive, so results run from 1 to 999998 and
            // zero never occurs.
            return rnd.Next(1, 999999);
        }
    }
    #endregion

    #region Request

    public class Request
    {
        public string Command { get; set; }
        public int? ID { get; set; }

        public string Database { get; set; }
        public string TableName { get; set; }
        public DatabaseCommandType? DbCommand { get; set; }
        public int? TransactionID { get; set; }
        public string Text { get; set; }
        public object Object { get; set; }
    }

    #endregion

    #region Response
    public class Response
    {
        public String Command { get; set; }
        public int? ID { get; set; }
        public bool Status { get; set; }
        public String ObjectType { get; set; }
        public Object Object { get; set; }
        public String Database { get; set; }
        public ConnectionTypeEnum? DatabaseType { get; set; }
        public String TableName { get; set; }
        public DatabaseCommandType? DbCommand { get; set; }
        public DataTable Table { get; set; }
        public String Text { get; set; }

        #region Getter

        public static Response EmptyResponse(Request request)
        {
            // Copies Command and ID so the caller can match the reply to its request; Status is
            // false and Text is the marker EMPTY.
            return new Response { Command = request.Command, Status = false, ID = request.ID, Text = "EMPTY" };
        }

        public static T GetObject<T>(object jsonObject)
        {
            // ToString must yield JSON text, as it does for a token parsed by Json.NET; a null
            // argument throws NullReferenceException before any parsing.
            return JsonConvert.DeserializeObject<T>(jsonObject.ToString());
        }

        public T GetObject<T>()
        {
            // Same round trip on this response's Object; a response without a payload throws
            // NullReferenceException.
            return JsonConvert.DeserializeObject<T>(Object.ToString());
        }

        #endregion
    }
    #endregion

    public class ScaleResponse
    {
        public string CurrentScale { get; set; }
        public Dictionary<string, CompleteScaleData> ScaleData { get; set; }

    }


    #region CompleteScaleData
    public class CompleteScaleData : IScaleData
    {
        public static CompleteScaleData FromIScaleData(IScaleData scaleData)
        {
            // DisplayData is not copied and stays null; assigning StatusWord here also builds
            // ScaleStatus.
            return new CompleteScaleData
            {
                Gross = scaleData.Gross,
                Tare = scaleData.Tare,
                Tare1 = scaleData.Tare1,
                Tare2 = scaleData.Tare2,
                Net = scaleData.Net,
                TareSet = scaleData.TareSet,
                StatusWord = scaleData.StatusWord
            };
        }

        public string Gross { get; set; }
        public string Tare { get; set; }
        public string Tare1 { get; set; }
        public string Tare2 { get; set; }
        public string Net { get; set; }
        public TareTypeEnum TareSet { get; set; }

        public string StatusWord
        {
            // Reads back from the parsed status, so the text form and ScaleStatus cannot drift
            // apart; with no status it returns null.
            get { return ScaleStatus != null ? ScaleStatus.StatusWord : null; }
            set { ScaleStatus = new StatusWord16(value); }
        }

        public DisplayData DisplayData { get; set; }
        public StatusWord16 ScaleStatus { get; set; }
        public IScaleStatus GetScaleStatus()
        {
            return ScaleStatus;
        }

        /// <summary>
        /// Each of these flags reads false while ScaleStatus is null instead of throwing.
        /// </summary>
        public bool UnderWeight { get { return ScaleStatus != null && ScaleStatus.UnderWeight; } }
        public bool StableWeight { get { return ScaleStatus != null && ScaleStatus.StableWeight; } }
        public bool OverWeight { get { return ScaleStatus != null && ScaleStatus.OverWeight; } }
        public bool MinWeight { get { return ScaleStatus != null && ScaleStatus.MinWeight; } }
        public bool CenterZero { get { return ScaleStatus != null && ScaleStatus.CenterZero; } }
    }
    #endregion CompleteScaleData

    // DisplayData: one copy for the weight viewer and the dispatcher, CbScaleCommunication.DisplayData (011).

    public class ExtendedCaption
    {
        public string Text { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            // Anything that shows the item through ToString displays Text alone.
            return Text;
        }
    }

    #region DataSourceItem

    public class DataSourceItem
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        /// <summary>
        /// The value comes first and the display text second, the reverse of the property order
        /// above.
        /// </summary>
        public DataSourceItem(string valueMember, string displayMember)
        {
            ValueMember = valueMember;
            DisplayMember = displayMember;
        }
    }
    #endregion

    #region TableInfo

    public class TableInfo
    {
        public string Name { get; set; }
        public string TextHeader { get; set; }
        public bool ReadOnly { get; set; }
        public List<string> FieldList { get; set; }
    }
    #endregion
}
