/*
 * A templated control that fills its template's content presenter with a part taken from the
 * application's composition container. When the template is applied and ContractType is set, it
 * asks the current Application for exports matching the contract type, metadata view type and
 * contract name. The Application must implement ICompositionHost for this to work. The control
 * shows the first export's value, or writes the contract description to debug output when nothing
 * matches. The properties have no change callbacks, so changing them after the template is applied
 * does not query again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Tekla.WPF.Composition
{
  [Description("Placeholder for imported control.")]
  [TemplatePart(Name = ContentPresenterElement, Type = typeof(ContentPresenter))]
  [Category("Controls")]
  public sealed class Placeholder : Control
  {
    public static readonly DependencyProperty ContractTypeProperty = DependencyProperty.Register("ContractType", typeof(Type), typeof(Placeholder), new UIPropertyMetadata());

    public static readonly DependencyProperty ContractNameProperty = DependencyProperty.Register("ContractName", typeof(string), typeof(Placeholder), new UIPropertyMetadata());

    public static readonly DependencyProperty MetadataViewTypeProperty = DependencyProperty.Register("MetadataViewType", typeof(Type), typeof(Placeholder), new UIPropertyMetadata());

    static Placeholder()
    {
      // Points the default style key at this type, so the theme style for Placeholder supplies a
      // template holding the presenter part.
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Placeholder), new FrameworkPropertyMetadata(typeof(Placeholder)));
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      // Nothing is loaded if the template has no ContentPresenter with the part name or
      // ContractType is null; ContractName and MetadataViewType may stay null.
      if (Template.FindName(ContentPresenterElement, this) is ContentPresenter element && ContractType != null)
      {
        var host = Application.Current as ICompositionHost;

        if (host != null)
        {
          var exports = host.CompositionContainer.GetExports(ContractType, MetadataViewType, ContractName);

          if (exports.Any())
          {
            // Only the first export is shown; any further matches are ignored.
            element.Content = exports.Select(i => i.Value).FirstOrDefault();
          }
          else
          {
            DebugOutput.WriteLine(this, "No matching exports found: {0}", Contract);
          }
        }
      }
    }

    public Type ContractType
    {
      get
      {
        return (Type)GetValue(ContractTypeProperty);
      }
      set
      {
        SetValue(ContractTypeProperty, value);
      }
    }

    public string ContractName
    {
      get
      {
        return (string)GetValue(ContractNameProperty);
      }
      set
      {
        SetValue(ContractNameProperty, value);
      }
    }

    public Type MetadataViewType
    {
      get
      {
        return (Type)GetValue(MetadataViewTypeProperty);
      }
      set
      {
        SetValue(MetadataViewTypeProperty, value);
      }
    }

    /// <summary>
    /// Lists only the properties that are set, e.g. "ContractType = X, ContractName = Y" when
    /// MetadataViewType is null.
    /// </summary>
    private string Contract
    {
      get
      {
        var properties = new List<string>();

        if (ContractType != null)
        {
          properties.Add(string.Format("ContractType = {0}", ContractType));
        }

        if (ContractName != null)
        {
          properties.Add(string.Format("ContractName = {0}", ContractName));
        }

        if (MetadataViewType != null)
        {
          properties.Add(string.Format("MetadataViewType = {0}", MetadataViewType));
        }

        return string.Join(", ", properties);
      }
    }

    /// <summary>
    /// Name the control template must give its ContentPresenter.
    /// </summary>
    private const string ContentPresenterElement = "PART_ContentPresenter";
  }
}
