using System;

namespace JalroLor.Annotations {
    [AttributeUsage(
       AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
       AttributeTargets.Delegate | AttributeTargets.Field,
       AllowMultiple = false, Inherited = true)]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the value of the marked element could never be <c>null</c>
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Foo() { 
    ///   return null; // Warning: Possible 'null' assignment
    /// }
    /// </code></example>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Delegate | AttributeTargets.Field,
        AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor. The format string
    /// should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form
    /// </summary>
    /// <example><code>
    /// [StringFormatMethod("message")]
    /// public void ShowError(string message, params object[] args) { /* do something */ }
    /// 
    /// public void Foo() {
    ///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
    /// }
    /// </code></example>
    [AttributeUsage(
      AttributeTargets.Constructor | AttributeTargets.Method,
      AllowMultiple = false, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute {
        /// <param name="formatParameterName">
        /// Specifies which parameter of the annotated method should be treated as format-string
        /// </param>
        public StringFormatMethodAttribute(string formatParameterName) {
            FormatParameterName = formatParameterName;
        }

        public string FormatParameterName { get; private set; }
    }

    [AttributeUsage(
    AttributeTargets.Parameter,
    AllowMultiple = false, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute {
        public InvokerParameterNameAttribute() { }
    }

    /// <summary>
    /// Place this attribute on notification methods e.g. <code>private void OnChanged([InvokerParameterName] string propertyName){ }</code>
    /// or on methods wrapping notification methods e.g.
    /// <code>protected void RaiseChanged([NotifyPropertyChangedInvocator] Action callback){ }</code>.
    /// R# will automatically check all references to the containing class for valid notifying of <see cref="INotifyPropertyChanged.PropertyChanged"/> event and <see cref="INotifyPropertyChanging.PropertyChanging"/> event if implemented
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute {
        public NotifyPropertyChangedInvocatorAttribute() { }
        public NotifyPropertyChangedInvocatorAttribute(string parameterName) {
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizationRequiredAttribute : Attribute {
        public LocalizationRequiredAttribute()
            : this(true) { }

        public LocalizationRequiredAttribute(bool required) {
            Required = required;
        }

        public bool Required { get; private set; }
    }

    /// <summary> Indicates that type should not be used with equality operator comparison
    /// (implictitly it means that type does not provide a public overload of
    /// operator == and EqualityComparer instance should be used)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct |
                    AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute { }

    /// <summary>
    /// When applied to the attribute type, the presence of this attribute means that the base type has to be set explicitly when applying the attribute.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent)] // Then when using this attribute one has to use e.g. [MyCustomAttribute(typeof(Button))]
    /// </code></example>
    [BaseTypeRequired(typeof(Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BaseTypeRequiredAttribute : Attribute {
        public BaseTypeRequiredAttribute([NotNull] Type baseType) {
            BaseType = baseType;
        }

        [NotNull]
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly
    /// (e.g. via reflection, in external library), so this symbol
    /// will not be marked as unused (as well as by other usage inspections)
    /// </summary>
    [MeansImplicitUse]
    public sealed class PublicAPIAttribute : Attribute {
        public PublicAPIAttribute() { }
        public PublicAPIAttribute([NotNull] string comment) {
            Comment = comment;
        }

        [NotNull]
        public string Comment { get; private set; }
    }

    /// <summary>
    /// Specify what is considered to be used implicitly when marking
    /// an attribute with <see cref="MeansImplicitUseAttribute"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags {

        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Should be used on attributes and causes ReSharper
    /// to not mark symbols marked with such attributes as unused
    /// (as well as by other usage inspections)
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class MeansImplicitUseAttribute : Attribute { }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly (e.g. via reflection, in external library),
    /// so this symbol will not be marked as unused (as well as by other usage inspections)
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute {
        public PathReferenceAttribute() { }
        public PathReferenceAttribute([PathReference] string basePath) {
            BasePath = basePath;
        }

        [NotNull]
        public string BasePath { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute {
        public AspMvcAreaMasterLocationFormatAttribute(string format) { }
    }
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute {
        public AspMvcAreaPartialViewLocationFormatAttribute(string format) { }

    }
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute {
        public AspMvcAreaViewLocationFormatAttribute(string format) { }
    }
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute {
        public AspMvcMasterLocationFormatAttribute(string format) { }
    }
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute {
        public AspMvcPartialViewLocationFormatAttribute(string format) { }
    }
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute {
        public AspMvcViewLocationFormatAttribute(string format) { }
    }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the value of the parameter
    ///   is the name of some MVC action. If applied to a method, the MVC action name is calculated
    ///   implicitly from the context.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcActionAttribute : Attribute {
        public AspMvcActionAttribute() { }
        public AspMvcActionAttribute([NotNull] string anonymousProperty) {
            AnonymousProperty = anonymousProperty;
        }

        [NotNull]
        public string AnonymousProperty { get; private set; }
    }
    /// <summary>
    ///   ASP.Net MVC attribute. Indicates that a parameter is an MVC area. Use this for area name resolution in method
    ///   'RedirectToRouteResult'.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcAreaAttribute : PathReferenceAttribute {
        public AspMvcAreaAttribute() { }
        public AspMvcAreaAttribute([NotNull] string anonymousProperty) {
            AnonymousProperty = anonymousProperty;
        }

        [NotNull]
        public string AnonymousProperty { get; private set; }
    }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the value of the parameter
    ///   is the name of some MVC controller. If applied to a method, the MVC controller name is calculated
    ///   implicitly from the context.
    ///   Use this attribute for custom wrappers similar to <c>System.Web.Mvc.Html.ChildActionExtensions.RenderAction(HtmlHelper, String, String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcControllerAttribute : Attribute {
        public AspMvcControllerAttribute() { }
        public AspMvcControllerAttribute([NotNull] string anonymousProperty) {
            AnonymousProperty = anonymousProperty;
        }

        [NotNull]
        public string AnonymousProperty { get; private set; }
    }
    /// <summary>
    ///   ASP.Net MVC attribute. Indicates that a parameter is an MVC Master. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(String, String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. Indicates that a parameter is an MVC model type. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(String, String, Object)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC partial view.If applied to a method, the MVC partial view name is calculated implicitly
    ///   from the context. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Html.RenderPartialExtensions.RenderPartial(HtmlHelper, String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. Allows disabling warning for calls of methods with view rendering inpredictable for analysis at static time. Use this attribute for custom wrappers for methods:
    ///   <ul>
    ///     <li><c>System.Web.Mvc.Controller.View(String, String, Object)</c></li>
    ///     <li><c>System.Web.Mvc.Html.RenderPartialExtensions.RenderPartial(HtmlHelper, String)</c></li>
    ///     <li><c>System.Web.Mvc.Html.ChildActionExtensions.RenderAction(HtmlHelper, String)</c></li>
    ///   </ul>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the parameter is an MVC display template name.
    ///   Use in the parameters of the method which HtmlHelper.DisplayFor or Html.DisplayForModel calls.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the parameter is an MVC editor template name.
    ///   Use in the parameters of the method which HtmlHelper.EditorFor or Html.EditorForModel calls.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the parameter is an MVC template.
    ///   Use this attribute if custom wrappers may pass the parameter to <c>System.Web.Mvc.Html.DisplayExtensions.DisplayFor</c>
    ///   or <c>System.Web.Mvc.Html.EditorExtensions.EditorFor</c> methods.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC view.If applied to a method, the MVC view name is calculated implicitly
    ///   from the context. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(Object)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute { }
    /// <summary>
    ///   Razor attribute. Indicates that a parameter or a method is a Razor section.
    ///   Use this attribute for custom wrappers similar to
    ///   <c>System.Web.WebPages.WebPageBase.RenderSection(String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute { }
    /// <summary>
    ///   ASP.Net MVC attribute. Marks a parameter or property that takes part in action selection,
    ///   so that it is not reported as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class AspMvcActionSelectorAttribute : Attribute { }
}
