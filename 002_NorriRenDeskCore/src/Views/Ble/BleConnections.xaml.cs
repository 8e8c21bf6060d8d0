/*
 * Code-behind for the general connection page. Like the A16 page, it copies a clicked scan result
 * into a new ScanBleModelDto and hands it on. Every call goes through the static
 * BleConnectionsViewModel.VM instead of an instance made here, and no channel is set.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Reflection;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleConnections.xaml 的交互逻辑
    /// </summary>
    public partial class BleConnections : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Ble/BleConnections.xaml");
        public BleConnections()
        {
            InitializeComponent();

        }
        private void connectBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {


            // The DataContext is copied rather than passed, so the view model receives an object
            // separate from the bound item.
            var obj = ((Button)sender).DataContext;
            var info = ConvertObject<ScanBleModelDto>(obj);
            BleConnectionsViewModel.VM.LoadSelectHearingAid_info(info);
         

        }
        /// <summary>
        /// Copies properties by name into a fresh T; absent or null source properties are skipped
        /// and keep T's defaults. A null source gives an all-default T.
        /// </summary>
        private T ConvertObject<T>(object asObject) where T : new()
        {
            T t = new T();

            if (asObject != null)
            {
                Type type = asObject.GetType();

                Type convertType = typeof(T);
                PropertyInfo[] properties = convertType.GetProperties();

                foreach (PropertyInfo property in properties)
                {
                    object value = null;

                    object get_value = type.GetProperty(property.Name)?.GetValue(asObject);

                    if (get_value != null)
                    {
                        if (!property.PropertyType.IsGenericType)
                        {
                            // ChangeType converts between IConvertible types, such as a long 7
                            // into an int. It throws InvalidCastException or OverflowException
                            // when it can't.
                            value = Convert.ChangeType(get_value, property.PropertyType);
                        }
                        else
                        {
                            //可能是double?  需要判定Nullable<T> 因为double?这些属性不能直接转，Nullable<T> 是一个结构
                            Type genericTypeDefinition = property.PropertyType.GetGenericTypeDefinition();
                            // Nullable<> targets go through their underlying type, because
                            // ChangeType cannot target a nullable type itself.
                            if (genericTypeDefinition == typeof(Nullable<>))
                            {
                                //将其当做？类型解析 Nullable.GetUnderlyingType(convertType) 返回可以为null的类型的基础类型参数。
                                value = Convert.ChangeType(get_value, Nullable.GetUnderlyingType(property.PropertyType));
                            }
                            else
                            {
                                // Other generic types, such as lists, only succeed when the source
                                // already holds exactly that type.
                                value = Convert.ChangeType(get_value, property.PropertyType);
                            }
                        }

                        property.SetValue(t, value, null);
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// Removal goes to the same static view model, for the left or right slot.
        /// </summary>
        private void leftRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BleConnectionsViewModel.VM.removeHearingAid_Lef();
        }

        private void rightRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BleConnectionsViewModel.VM.removeHearingAid_Right();
        }
    }
}
