using System;

namespace AdvUIDataManager.Annotations
{
    /// <summary>
    /// Indicates that the value of marked element could be <c>null</c> sometimes,
    /// so the check for <c>null</c> is necessary before its usage
    /// </summary>
    /// <example><code>
    /// [CanBeNull] public object Test() { return null; }
    /// 
    /// public void UseTest() {
    ///   var p = Test();
    ///   var prop = p.ToString(); // Waring: Possible 'System.NullReferenceException'
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field, Inherited = true)]
    public sealed class CanBeNullAttribute : Attribute
    {
        /// <summary>
        /// CanBeNullAttribute
        /// </summary>
        public CanBeNullAttribute()
        {}
    }

    /// <summary>
    /// Indicates that the value of marked element could never be <c>null</c>
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Test() { return new object(); }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field, Inherited = true)]
    public sealed class NotNullAttribute : Attribute
    {
        /// <summary>
        /// NotNullAttribute
        /// </summary>
        public NotNullAttribute()
        {}
    }

    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor. The format string
    /// should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form
    /// </summary>
    /// <example><code>
    /// [StringFormatMethod("message")]
    /// public void ShowError(string message, params object[] args);
    /// </code></example>    
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// StringFormatMethodAttribute
        /// </summary>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            // Holds the name of the parameter that carries the format string, for example
            // "message" in ShowError(string message, params object[] args). It is only stored, and
            // nothing here checks it against a real parameter.
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// FormatParameterName
        /// </summary>
        public string FormatParameterName {get; private set;}
    }

    /// <summary>
    /// Indicates that the marked parameter is the name of a parameter of the calling method
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
        /// <summary>
        /// InvokerParameterNameAttribute
        /// </summary>
        public InvokerParameterNameAttribute()
        {}
    }

    /// <summary>
    /// Indicates that the method is contained in a type that implements
    /// <c>System.ComponentModel.INotifyPropertyChanged</c> interface
    /// and this method is used to notify that some property value changed
    /// </summary>
    /// <remarks>
    /// The method should be non-static and conform to one of the supported signatures:
    /// <list>
    /// <item><c>NotifyChanged(string)</c></item>
    /// <item><c>NotifyChanged(params string[])</c></item>
    /// <item><c>NotifyChanged{T}(Expression{Func{T}})</c></item>
    /// <item><c>NotifyChanged{T,U}(Expression{Func{T,U}})</c></item>
    /// <item><c>SetProperty{T}(ref T, T, string)</c></item>
    /// </list>
    /// </remarks>
    /// <example><code>
    /// public class Foo : INotifyPropertyChanged {
    ///   public event PropertyChangedEventHandler PropertyChanged;
    ///   [NotifyPropertyChangedInvocator]
    ///   protected virtual void NotifyChanged(string propertyName) {}
    /// 
    ///   private string _name;
    ///   public string Name {
    ///     get { return _name; }
    ///     set { _name = value; NotifyChanged("LastName"); /* Waring */ }
    ///   }
    /// }
    /// </code>
    /// Examples of generated notifications:
    /// <list>
    /// <item><c>NotifyChanged("Property")</c></item>
    /// <item><c>NotifyChanged(() => Property)</c></item>
    /// <item><c>NotifyChanged((VeryLongTypeName x) => x.Property)</c></item>
    /// <item><c>SetProperty(ref myField, value, "Property")</c></item>
    /// </list>
    /// </example>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        /// <summary>
        /// NotifyPropertyChangedInvocatorAttribute
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        /// <summary>
        /// NotifyPropertyChangedInvocatorAttribute
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            // The parameterless constructor leaves ParameterName null. This overload names the
            // parameter of the marked method that receives the property name.
            ParameterName = parameterName;
        }

        /// <summary>
        /// ParameterName
        /// </summary>
        public string ParameterName { get; private set; }
    }

    /// <summary>
    /// Indicates that marked element should be localized or not
    /// </summary>
    /// <example><code>
    /// [LocalizationRequiredAttribute(true)]
    /// public class Foo {
    ///   private string str = "my string"; // Waring: Localizable string
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// LocalizationRequiredAttribute
        /// </summary>
        public LocalizationRequiredAttribute() : this(true)
        {}

        /// <summary>
        /// LocalizationRequiredAttribute
        /// </summary>
        public LocalizationRequiredAttribute(bool required)
        {
            // The parameterless constructor chains here with true, so [LocalizationRequired] on
            // its own means localization is required. The private setter fixes the value at
            // construction.
            Required = required;
        }

        /// <summary>
        /// Required
        /// </summary>
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates that values of the marked type should not be compared with equality operators
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute
    {
        /// <summary>
        /// CannotApplyEqualityOperatorAttribute
        /// </summary>
        public CannotApplyEqualityOperatorAttribute()
        {}
    }

    /// <summary>
    /// When applied to an attribute class, types marked with it must derive from the given base type
    /// </summary>
    [BaseTypeRequired(typeof(Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// BaseTypeRequiredAttribute
        /// </summary>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            // This attribute is applied to itself with typeof(Attribute), so classes marked with
            // it are expected to derive from Attribute. The argument is stored as given.
            BaseType = baseType;
        }

        /// <summary>
        /// BaseType
        /// </summary>
        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly (e.g. via reflection, in external library),
    /// so this symbol will not be Marked as unused (as well as by other usage inspections)
    /// </summary>    
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        /// <summary>
        /// UsedImplicitlyAttribute
        /// </summary>
        public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {}

        /// <summary>
        /// UsedImplicitlyAttribute
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// UsedImplicitlyAttribute
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        /// <summary>
        /// UsedImplicitlyAttribute
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            // All three shorter constructors end here. By default UseKindFlags is Access | Assign
            // | InstantiatedWithFixedConstructorSignature = 1 | 2 | 4 = 7.
            // InstantiatedNoFixedConstructorSignature (8) is not included.
            UseKindFlags = useKindFlags;
            // By default TargetFlags is Itself = 1. Passing only WithInheritors gives 4 with
            // Itself dropped; Itself | WithInheritors gives 5.
            TargetFlags = targetFlags;
        }

        /// <summary>
        /// UseKindFlags
        /// </summary>
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        /// <summary>
        /// TargetFlags
        /// </summary>
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }

    /// <summary>
    /// Can be applied to attributes.
    /// When applied to an attribute, the decorated attribute behaves the same as <see cref="UsedImplicitlyAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class MeansImplicitUseAttribute : Attribute
    {
        /// <summary>
        /// MeansImplicitUseAttribute
        /// </summary>
        public MeansImplicitUseAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {}

        /// <summary>
        /// MeansImplicitUseAttribute
        /// </summary>
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// MeansImplicitUseAttribute
        /// </summary>
        public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        /// <summary>
        /// MeansImplicitUseAttribute
        /// </summary>
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            // Same chaining and defaults as UsedImplicitlyAttribute. PublicAPIAttribute carries
            // [MeansImplicitUse] with no arguments, so it gets 7 and 1.
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        /// <summary>
        /// UseKindFlags
        /// </summary>
        [UsedImplicitly]
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        /// <summary>
        /// TargetFlags
        /// </summary>
        [UsedImplicitly]
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }

    /// <summary>
    /// Specify usage kind
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default ImplicitUseKindFlags
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        /// Only entity marked with attribute considered as implicitly used
        /// </summary>
        Access = 1,
        /// <summary>
        /// Indicates implicit assignment to a member
        /// </summary>
        Assign = 2,
        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Indicates implicit instantiation of a type
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Specify what is considered to be used implicitly when marked with <see cref="MeansImplicitUseAttribute"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default ImplicitUseTargetFlags Members
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Only attribute field considered as implicitly used
        /// </summary>
        Itself = 1,
        /// <summary>
        /// Members specified in Underlaying type
        /// </summary>
        Members = 2,
        /// <summary>
        /// Fields declared in inheritors of specified type
        /// </summary>
        WithInheritors = 4,
        /// <summary>
        /// Targets WithMembers.
        /// </summary>
        WithMembers = Itself | Members
    }

    /// <summary>
    /// This attribute is intended to mark publicly available API
    /// which should not be removed and so is treated as used
    /// </summary>
    [MeansImplicitUse]
    public sealed class PublicAPIAttribute : Attribute
    {
        /// <summary>
        /// PublicAPIAttribute
        /// </summary>
        public PublicAPIAttribute()
        {}

        /// <summary>
        /// PublicAPIAttribute
        /// </summary>
        public PublicAPIAttribute([NotNull] string comment)
        {
            // The comment string is stored as given and is fixed after construction.
            Comment = comment;
        }

        /// <summary>
        /// Comment
        /// </summary>
        [NotNull]
        public string Comment { get; private set; }
    }

    /// <summary>
    /// Indicates that IEnumerable passed as parameter is not enumerated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
        /// <summary>
        /// InstantHandleAttribute
        /// </summary>
        public InstantHandleAttribute()
        {}
    }

    /// <summary>
    /// Indicates that a method does not make any observable state changes.
    /// The same as <c>System.Diagnostics.Contracts.PureAttribute</c>
    /// </summary>
    /// <example><code>
    /// [Pure] int Multiply(int x, int y) { return x * y; }
    /// 
    /// public void Foo() {
    ///   const int a = 2, b = 2;
    ///   Multiply(a, b); // Waring: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
        /// <summary>
        /// PureAttribute
        /// </summary>
        public PureAttribute()
        {}
    }

    /// <summary>
    /// Indicates that a parameter is a path to a file or a folder
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute
    {
        /// <summary>
        /// PathReferenceAttribute
        /// </summary>
        public PathReferenceAttribute()
        {}

        /// <summary>
        /// PathReferenceAttribute
        /// </summary>
        public PathReferenceAttribute([PathReference] string basePath)
        {
            // The parameter carries this same attribute, which its AttributeUsage on parameters
            // allows. Unlike the other classes here, this one is not sealed.
            BasePath = basePath;
        }

        /// <summary>
        /// BasePath
        /// </summary>
        [NotNull]
        public string BasePath { get; private set; }
    }

    /// <summary>
    /// AspMvcAreaMasterLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcAreaMasterLocationFormatAttribute
        /// </summary>
        public AspMvcAreaMasterLocationFormatAttribute(string format)
        {}
    }

    /// <summary>
    /// AspMvcAreaPartialViewLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcAreaPartialViewLocationFormatAttribute
        /// </summary>
        public AspMvcAreaPartialViewLocationFormatAttribute(string format)
        {}
    }

    /// <summary>
    /// AspMvcAreaViewLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcAreaViewLocationFormatAttribute
        /// </summary>
        public AspMvcAreaViewLocationFormatAttribute(string format)
        {}
    }

    /// <summary>
    /// AspMvcMasterLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcMasterLocationFormatAttribute
        /// </summary>
        public AspMvcMasterLocationFormatAttribute(string format)
        {}
    }

    /// <summary>
    /// AspMvcPartialViewLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcPartialViewLocationFormatAttribute
        /// </summary>
        public AspMvcPartialViewLocationFormatAttribute(string format)
        {}
    }

    /// <summary>
    /// AspMvcViewLocationFormatAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// AspMvcViewLocationFormatAttribute
        /// </summary>
        public AspMvcViewLocationFormatAttribute(string format)
        {}
    }
}
