/*
 * Code-behind for the D18 connection page. A clicked scan result is copied by property name into a
 * new ScanBleModelDto and passed to the static BleD18ConnectionsViewModel.VM, with no channel set.
 * Both remove buttons also go to that shared instance.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Reflection;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleD18Connections.xaml 的交互逻辑
    /// </summary>
    public partial class BleD18Connections : Page
    {
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Ble/BleD18Connections.xaml");
        public BleD18Connections()
        {
            InitializeComponent();

        }
        private void connectBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {


            // A copy of the button's DataContext is sent, so the bound item itself is never handed
            // to the view model.
            var obj = ((Button)sender).DataContext;
            var info = ConvertObject<ScanBleModelDto>(obj);
            BleD18ConnectionsViewModel.VM.LoadSelectHearingAid_info(info);


        }
        /// <summary>
        /// Fills a new T from same-named source properties; names missing on the source, or null
        /// values, leave T's defaults. A null source gives an all-default T.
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
                            // Non-generic targets convert directly, e.g. the string "3" into an
                            // int 3; unconvertible values throw.
                            value = Convert.ChangeType(get_value, property.PropertyType);
                        }
                        else
                        {
                            //可能是double?  需要判定Nullable<T> 因为double?这些属性不能直接转，Nullable<T> 是一个结构
                            Type genericTypeDefinition = property.PropertyType.GetGenericTypeDefinition();
                            // A nullable target such as int? is filled via its underlying int,
                            // since ChangeType rejects nullable target types.
                            if (genericTypeDefinition == typeof(Nullable<>))
                            {
                                //将其当做？类型解析 Nullable.GetUnderlyingType(convertType) 返回可以为null的类型的基础类型参数。
                                value = Convert.ChangeType(get_value, Nullable.GetUnderlyingType(property.PropertyType));
                            }
                            else
                            {
                                // Other generic targets only work when the source value already
                                // has the same type.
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
        /// The left and right remove buttons each call one removal method on the shared view model.
        /// </summary>
        private void leftRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BleD18ConnectionsViewModel.VM.removeHearingAid_Lef();
        }

        private void rightRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BleD18ConnectionsViewModel.VM.removeHearingAid_Right();
        }
    }
}
