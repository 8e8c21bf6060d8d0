/*
 * Code-behind for the A16 connection page, turning button clicks on scanned devices into
 * view-model calls. Each connect handler takes the clicked button's DataContext and copies its
 * public properties by name into a new ScanBleModelDto. The left and right handlers also stamp the
 * channel. The copy then goes to LoadSelectHearingAid_info on the page's own view model. Remove
 * buttons call the left or right removal method directly.
 */
using NorriRen.Desk.Core.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using System;
using System.Reflection;
using System.Windows.Controls;

namespace NorriRen.Desk.Core.Views.Ble
{
    /// <summary>
    /// BleA16Connections.xaml 的交互逻辑
    /// </summary>
    public partial class BleA16Connections : Page
    {
        BleA16ConnectionsViewModel VM;
        public static Uri ViewPath { get; } = new Uri("pack://application:,,,/Views/Ble/BleA16Connections.xaml");
        public BleA16Connections()
        {
            // InitializeComponent runs before the view model exists, so bindings start with no
            // DataContext and re-evaluate once it is set below.
            InitializeComponent();

            VM = new BleA16ConnectionsViewModel();
            this.DataContext = VM;
        }
        private void connectBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // ConvertObject returns a new object, so setting the channel on the copy never changes
            // the object bound to the button.
            var obj = ((Button)sender).DataContext;
            var info = ConvertObject<ScanBleModelDto>(obj);
            VM.LoadSelectHearingAid_info(info);
         

        }
        private void connectleftBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        { 
            var obj = ((Button)sender).DataContext;
            var info = ConvertObject<ScanBleModelDto>(obj);
            // Left connects use channel 1 and right connects channel 0; the plain connect button
            // keeps whatever channel was copied.
            info.channel = 1;
            VM.LoadSelectHearingAid_info(info);
        }
        private void connectrightBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var obj = ((Button)sender).DataContext;
            var info = ConvertObject<ScanBleModelDto>(obj);
            info.channel = 0;
            VM.LoadSelectHearingAid_info(info);

        }


        /// <summary>
        /// Builds a new T and fills each public property of T from a same-named public property of
        /// the source. Missing or null source values leave T's default, and a null source returns
        /// an all-default T.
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
                            // ChangeType returns the value unchanged when it already has the
                            // target type, otherwise converts it: the string "42" becomes int 42.
                            // Values that can't convert throw.
                            value = Convert.ChangeType(get_value, property.PropertyType);
                        }
                        else
                        {
                            //可能是double?  需要判定Nullable<T> 因为double?这些属性不能直接转，Nullable<T> 是一个结构
                            Type genericTypeDefinition = property.PropertyType.GetGenericTypeDefinition();
                            // Nullable targets convert to the underlying type, so an int 5 headed
                            // for a double? becomes 5.0, which SetValue stores in the nullable.
                            if (genericTypeDefinition == typeof(Nullable<>))
                            {
                                //将其当做？类型解析 Nullable.GetUnderlyingType(convertType) 返回可以为null的类型的基础类型参数。
                                value = Convert.ChangeType(get_value, Nullable.GetUnderlyingType(property.PropertyType));
                            }
                            else
                            {
                                value = Convert.ChangeType(get_value, property.PropertyType);
                            }
                        }

                        property.SetValue(t, value, null);
                    }
                }
            }

            return t;
        }

        private void leftRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            VM.removeHearingAid_Lef();
        }

        private void rightRemoveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            VM.removeHearingAid_Right();
        }
    }
}
