// Stand-in for Syncfusion.DataSource's extension methods (shipped with Syncfusion.Xamarin.SfListView):
// plain LINQ-style helpers, nothing specific to the text device.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.DataSource.Extensions
{
    public static class DataSourceExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
