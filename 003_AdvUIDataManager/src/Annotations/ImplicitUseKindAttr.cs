/*
 * Declares marker attributes that tag parameters, methods, classes or properties with ASP.NET MVC
 * and Razor roles, along with two flag enums for kinds and targets of implicit use. The attributes
 * hold no logic: their meaning lies in their type and AttributeUsage targets. Three of them can
 * carry one string, set only through a constructor and stored in a privately set
 * AnonymousProperty. The area, partial view and view attributes derive from PathReferenceAttribute
 * instead of Attribute directly.
 */
using System;

namespace AdvUIDataManager.Annotations
{
  /// <summary>
  /// The parameterless constructor never assigns AnonymousProperty, so it keeps its default unless
  /// the string overload is used; the area and controller attributes below follow the same pattern.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
  public sealed class AspMvcActionAttribute : Attribute
  {
    public AspMvcActionAttribute()
    {
    }

    public AspMvcActionAttribute([NotNull] string anonymousProperty)
    {
      AnonymousProperty = anonymousProperty;
    }

    [NotNull]
    public string AnonymousProperty { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcAreaAttribute : PathReferenceAttribute
  {
    public AspMvcAreaAttribute()
    {
    }

    public AspMvcAreaAttribute([NotNull] string anonymousProperty)
    {
      AnonymousProperty = anonymousProperty;
    }

    [NotNull]
    public string AnonymousProperty { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
  public sealed class AspMvcControllerAttribute : Attribute
  {
    public AspMvcControllerAttribute()
    {
    }

    public AspMvcControllerAttribute([NotNull] string anonymousProperty)
    {
      AnonymousProperty = anonymousProperty;
    }

    [NotNull]
    public string AnonymousProperty { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
  public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
  {
  }

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public sealed class AspMvcSupressViewErrorAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
  public sealed class AspMvcViewAttribute : PathReferenceAttribute
  {
  }

  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
  public sealed class AspMvcActionSelectorAttribute : Attribute
  {
  }

  /// <summary>
  /// Inherited = true is also AttributeUsage's default, and it means the mark is reported on
  /// overriding methods when attributes are queried with inheritance.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method, Inherited = true)]
  public sealed class RazorSectionAttribute : Attribute
  {
  }

  /// <summary>
  /// Default is an alias of Itself (1), and WithMembers is 1 | 2 = 3, so a check for the Members
  /// bit succeeds for both Members and WithMembers.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Targets itself. Default value.
    /// </summary>
    Default = Itself,
    /// <summary>
    /// Targets itself.
    /// </summary>
    Itself = 1,
    /// <summary>
    /// Targets members of containing class or interface.
    /// </summary>
    Members = 2,
    /// <summary>
    /// Targets WithMembers.
    /// </summary>
    WithMembers = Itself | Members
  }

  /// <summary>
  /// Default is 1 | 2 | 4 = 7. InstantiatedNoFixedConstructorSignature (8) lies outside it and must
  /// be added explicitly, for example Default | InstantiatedNoFixedConstructorSignature = 15.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// ImplicitUseKind default.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    /// <summary>
    /// Marked entity could be accessed.
    /// </summary>
    Access = 1,          
    /// <summary>
    /// Markede entity could be assigned.
    /// </summary>
    Assign = 2,          
    /// <summary>
    /// Marked entity was instantiated and its constructor has marked parameter.
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,  
    /// <summary>
    /// Marked entity was instantiated and its constructor is not marked.
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8,
  }
}
