/*
 * Page for choosing a hearing-aid model within the current fitting session. A model button's click
 * copies its bound item into a conf_modelInfoDto by reflection, stamps it with the session and
 * patient ids held by MianViewModel.VM, and hands it to the page's HearingAidsViewModel.
 * Mouse-wheel handlers keep nested lists and scroll viewers from swallowing the wheel, so it
 * reaches the enclosing controls.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorriRen.Desk.Core.Views
{
    public partial class HearingAids : Page
    {
        private HearingAidsViewModel VM;

        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/HearingAids.xaml");

        public HearingAids()
        {
            VM = new HearingAidsViewModel();
            InitializeComponent();
            DataContext = VM;
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void SelectHearingAids_Click(object sender, RoutedEventArgs e)
        {
            object dataContext = ((Button)sender).DataContext;
            conf_modelInfoDto modelInfo = ConvertObject<conf_modelInfoDto>(dataContext);
            // Both ids come from shared state on MianViewModel.VM, so Overall_Session and
            // overall_Prent must already be set before a model can be picked.
            modelInfo.sessionId = MianViewModel.VM.Overall_Session.sessionId;
            modelInfo.infoId = MianViewModel.VM.overall_Prent.infoId;
            VM.SeletehearingAids(modelInfo);
        }

        /// <summary>
        /// Copies same-named public properties from any object onto a new T. Properties missing on
        /// the source or holding null keep T's defaults, and a null source yields a default T.
        /// </summary>
        private T ConvertObject<T>(object asObject) where T : new()
        {
            T result = Activator.CreateInstance<T>();
            if (asObject == null)
            {
                return result;
            }

            Type sourceType = asObject.GetType();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                object value = sourceType.GetProperty(property.Name)?.GetValue(asObject);
                if (value == null)
                {
                    continue;
                }

                object converted;
                Type propertyType = property.PropertyType;
                // Convert.ChangeType cannot target Nullable<> directly, so the underlying type is
                // used; for example, an int 3 going into a long? property becomes 3L.
                if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    converted = Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyType));
                }
                else
                {
                    converted = Convert.ChangeType(value, propertyType);
                }
                property.SetValue(result, converted, null);
            }
            return result;
        }

        private void ListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer_PreviewMouseWheel(sender, e);
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Re-raises the wheel as a bubbling MouseWheel event starting at the sender and marks
            // the original handled, so containing controls get scrolling that the nested list
            // would otherwise consume.
            MouseWheelEventArgs forwarded = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent,
                Source = e.Source
            };
            UIElement element = (UIElement)sender;
            element.RaiseEvent(forwarded);
            e.Handled = true;
        }
    }
}
