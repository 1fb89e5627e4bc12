/*
 * Abstract base for configuration data types described in XML. InitData reads the element's Type
 * attribute, asks DataTypeManager for a matching instance and lets the subclass read the rest
 * through specifyInitData. The protected fields hold the name, default text, format, enum code,
 * null value and native type. AddConfigType registers the type on a ConfigComponent under a
 * caption that GetFiledCaption resolves from resources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using ManagedFramework;
using ManagedFramework.Utility;

namespace ManagedFramework.Sys.DataTypes
{
    public abstract class CommonType : IType
    {
        protected string format;
        protected string defaultValue;
        protected string name;
        protected CB_EnumType enumType;
        protected NumberFormatInfo numberFormat;
        protected object nullValue;
        protected Type pNativeType;

        #region Init Value
        protected object NullValue_Def = null;
        protected bool Nullable_Def = true;
        protected string Format_Def = "";
        protected string DefaultValue_Def = "0";
        #endregion

        protected CommonType()
        {
            //부동소숫점의 구분은 내부에 ","로 표시하므로 "." 으로 변경해주어야 한다...
            numberFormat = new NumberFormatInfo();
            numberFormat.NumberDecimalSeparator = ".";
        }

        #region IType Members

        protected bool nullable = true;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Default
        {
            get { return defaultValue; }
            // An empty string is ignored and keeps the previous default, while null is stored:
            // setting "" after "5" leaves "5".
            set { if (value != string.Empty) defaultValue = value; }
        }

        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        public bool Nullable
        {
            get { return nullable; }
            set { nullable = value; }
        }

        public object NullValue
        {
            // Read-only here; nullValue starts null and is assigned only by subclasses, as is
            // pNativeType.
            get { return nullValue; }
        }

        public CB_EnumType EnumCode
        {
            get { return enumType; }
            set { enumType = value; }
        }

        /// <summary>
        /// Native 타입을 리턴한다.
        /// </summary>
        public Type NativeType
        {
            get { return pNativeType; }
        }

        /// <summary>
        /// Returns null when the reader's current element has no Type attribute or DataTypeManager
        /// yields no instance for that type name.
        /// </summary>
        public static CommonType InitData(XmlReader reader)
        {
            string type = reader.GetAttribute("Type");
            if (type == null)
            {
                return null;
            }
            else
            {
                CommonType data = DataTypeManager.CreateData(type);

                if (data != null)
                {
                    // The subclass reads its own attributes from the same reader position; its
                    // return value is ignored and the created instance is returned.
                    data.specifyInitData(reader);

                    return data;
                }
            }

            return null;
        }

        public abstract bool IsValid(string val);

        public abstract IType specifyInitData(XmlReader reader);

        public virtual ConfigurationSystem.CbDataColumn AddConfigType(ConfigurationSystem.ConfigComponent configComponent, 
            string name, 
            ConfigurationSystem.AccessLevelEnum accessLevel, ConfigurationSystem.DisplayLevelEnum displayLevel, string category,
            string caption, 
            System.Data.DataSet ConfigDataSet, List<System.Data.DataRelation> relationList)
        {
            // The caption is resolved before the column is added, so AddUserType always receives
            // the final display text.
            string fieldCaption = GetFiledCaption(configComponent, name, caption);
            return configComponent.AddUserType(name, this, accessLevel, displayLevel, category, fieldCaption);
        }

        /// <summary>
        /// Resolution order when a caption is given: text containing "RESOURCE::" is looked up as
        /// is; otherwise text with a "." gets that prefix; if still empty and the component has a
        /// Resource, "RESOURCE::" + Resource + "." + caption is tried; last, the caption itself is
        /// used. Example: caption "Speed" with Resource "Motor" tries "RESOURCE::Motor.Speed" and
        /// falls back to "Speed". Without a caption, Resource + "." + parameterName is tried, then
        /// parameterName.
        /// </summary>
        protected static string GetFiledCaption(ConfigurationSystem.ConfigComponent configComponent, string parameterName, string tmpFieldCaption)
        {
            string fieldCaption = null;

            if (!string.IsNullOrEmpty(tmpFieldCaption))
            {
                // Resource에서 전체 경로로 지정한 경우
                if (tmpFieldCaption.IndexOf("RESOURCE::") >= 0)
                {
                    fieldCaption = (string)ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject(tmpFieldCaption);
                }
                // .이 포함된 텍스트는 전체 리소스 경로로 간주한다
                else if (tmpFieldCaption.IndexOf(".") >= 0)
                {
                    fieldCaption = (string)ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject("RESOURCE::" + tmpFieldCaption);
                }

                // 컴포넌트의 리소스에서 찾는다
                if (string.IsNullOrEmpty(fieldCaption) && configComponent.Resource != null)
                    fieldCaption = (string)ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject("RESOURCE::" + configComponent.Resource + "." + tmpFieldCaption);

                // 찾을 수 없으면 입력한 텍스드(or 컨버팅된 텍스트)를 그대로 사용한다. (별도의 리소스에 없는 경우)
                if (string.IsNullOrEmpty(fieldCaption))
                    fieldCaption = tmpFieldCaption;
            }
            else
            {
                // 컴포넌트의 리소스에서 찾는다
                if (string.IsNullOrEmpty(fieldCaption) && configComponent.Resource != null)
                    fieldCaption = (string)ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject("RESOURCE::" + configComponent.Resource + "." + parameterName);

                // 찾을 수 없으면 파라미터 이름을 그대로 사용한다.
                if (string.IsNullOrEmpty(fieldCaption))
                    fieldCaption = parameterName;
            }

            // With a non-empty caption the result is never empty; otherwise it falls back to
            // parameterName as passed.
            return fieldCaption;
        }

        #endregion
    }
}
