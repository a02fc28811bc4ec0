/*
 * Sets up the WPF application by hooking Startup and Exit. On startup it registers handlers for
 * the three global unhandled-exception sources, then applies the saved style. That style (panel
 * location and skin color) is cached in the static _MainStyle, which the Style_Change methods
 * compare against before doing any work. Each skin change replaces slot 0 of the application's
 * merged resource dictionaries, so App.xaml must declare at least one merged dictionary.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using JallaNex;

namespace quarovia
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Startup += App_Startup;
            Exit += App_Exit;
        }

        private void App_Exit(object sender, ExitEventArgs e)
        {
            
        }

        private void App_Startup(object sender, StartupEventArgs e)
        { 
           
            // 注册全局未处理异常函数
            this.DispatcherUnhandledException += App_DispatcherUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Style_Init();
        }
        /// <summary>
        /// Shared static record of the current location and color; the change methods rely on it to
        /// skip redundant updates.
        /// </summary>
        public static ChildForm.MainStyleHelper_Model _MainStyle = new ChildForm.MainStyleHelper_Model();
        public static void Style_Init()
        {
            // Any config value other than the text of LocalType.左, including a missing one,
            // selects 右.
            if (JallaNex.ConfigXML_Style.Read_ConfigXML_Style_Data("style_panel_loction") == ChildForm.LocalType.左.ToString())
            {
                _MainStyle.Loc_Type = ChildForm.LocalType.左;
            }
            else
            {
                _MainStyle.Loc_Type = ChildForm.LocalType.右;
            }

            // Likewise, anything other than StyleType.白色 falls back to Skin_Default.xaml and 默认黑色.
            if (JallaNex.ConfigXML_Style.Read_ConfigXML_Style_Data("style_skincolor") == ChildForm.StyleType.白色.ToString())
            {
                Current.Resources.MergedDictionaries[0] = new ResourceDictionary { Source = new Uri("Skin/Skin_Default2.xaml", UriKind.Relative) };
                _MainStyle.style_type = ChildForm.StyleType.白色;
            }
            else
            {
                Current.Resources.MergedDictionaries[0] = new ResourceDictionary { Source = new Uri("Skin/Skin_Default.xaml", UriKind.Relative) };
                _MainStyle.style_type = ChildForm.StyleType.默认黑色;
            }
        }

        public static void Style_ChangeLocal(ChildForm.LocalType local)
        {
            // Calling with the current location does nothing.
            if (local != _MainStyle.Loc_Type)
            {
                _MainStyle.ChangeStyle(local);
            }
        }

        public static void Style_Change_Color(ChildForm.StyleType tp)
        {
            if (tp != _MainStyle.style_type)
            {
                // The resource dictionary is swapped before _MainStyle is told of the new color.
                if (tp == ChildForm.StyleType.白色)
                {
                    Current.Resources.MergedDictionaries[0] = new ResourceDictionary { Source = new Uri("Skin/Skin_Default2.xaml", UriKind.Relative) };
                }
                else
                {
                    Current.Resources.MergedDictionaries[0] = new ResourceDictionary { Source = new Uri("Skin/Skin_Default.xaml", UriKind.Relative) };
                }
                _MainStyle.ChangeStyleColor(tp);
            }
        }


        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                // Marking it handled keeps the application running after the message box instead
                // of letting WPF terminate it.
                e.Handled = true;
                MessageBox.Show("捕获未处理异常:" + e.Exception.Message);
            }
            catch (Exception ex)
            {
                // Shows a second message if displaying the first one threw.
                MessageBox.Show(ex.Message);
            }
        }
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            System.Text.StringBuilder strBui = new System.Text.StringBuilder();
            // The extra leading line appears only when the runtime is about to end the process,
            // which it still does after this handler returns.
            if (e.IsTerminating)
            {
                strBui.Append("程序发生错误，请联系运营商！\n");
            }
            strBui.Append("捕获未处理异常：");
            // The thrown object need not be an Exception, so non-exceptions are appended through
            // their string form.
            if (e.ExceptionObject is Exception)
            {
                strBui.Append(((Exception)e.ExceptionObject).Message);
            }
            else
            {
                strBui.Append(e.ExceptionObject);
            }
            MessageBox.Show(strBui.ToString());
        }
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // The exception is only displayed, not marked observed.
            MessageBox.Show("捕获线程内未处理异常：" + e.Exception.Message);
        }
    }
}
