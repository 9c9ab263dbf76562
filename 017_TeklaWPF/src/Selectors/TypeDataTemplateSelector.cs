/*
 * Picks a DataTemplate for an item by matching its exact runtime type against definitions listed
 * in XAML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Tekla.WPF.Selectors
{
  [ContentProperty("DataTemplateDefinitions")]
  public class TypeDataTemplateSelector : DataTemplateSelector
  {
    public TypeDataTemplateSelector()
    {
      DataTemplateDefinitions = new List<DataTemplateDefinition>();
    }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {      
      if (item != null)
      {
        // Uses type equality, so a derived type does not match a base type's entry; the first
        // match wins and no match gives null.
        return DataTemplateDefinitions.Where(i => i.Type == item.GetType()).Select(i => i.DataTemplate).FirstOrDefault();
      }

      return base.SelectTemplate(item, container);
    }

    public List<DataTemplateDefinition> DataTemplateDefinitions
    {
      get;
      private set;
    }
  }
}
