/*
 * Builds one generic host whose container holds single shared instances of the algorithm, patient,
 * BLE and registration services, PatientInfrastructure, the home view model and both start
 * windows. OnStartup configures log4net, starts the host and asks the registration service whether
 * the app is registered, then shows either MainWindow or RegistrationCode resolved from that
 * container. After that it attaches three handlers for unhandled exceptions, and each one shows a
 * Growl error and writes a log warning. OnExit stops the host and then disposes it.
 */
using CommunityToolkit.Mvvm;
using HandyControl.Controls;
using NorriRen.Desk.Core.Views.register;
using NorriRen.Infrastructure.Data;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using NorriRen.Region.IServices.Data;
using NorriRen.Region.IServices.register;
using NorriRen.Region.Services.Algorithm;
using NorriRen.Region.Services.Ble;
using NorriRen.Region.Services.Data;
using NorriRen.Region.Services.register;
using log4net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace NorriRen.Desk.Core
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shared by the three exception handlers, which are attached in OnStartup only after
        /// log4net has been configured from Log4net.config.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(App));
        /// <summary>
        /// Passed as the token argument of every Growl.Error call below.
        /// </summary>
        private readonly string _token;
        /// <summary>
        /// Created once in the constructor and read-only afterwards, so every resolve in OnStartup
        /// and OnExit uses the same container.
        /// </summary>
        public IHost _host { get;}
        public new static App Current => (App)Application.Current;

        public App()
        {
            // The default builder supplies configuration, logging and dependency injection;
            // ConfiguratioHostServices adds this app's types before Build creates the container.
            _host = Host.CreateDefaultBuilder()
             .ConfigureServices(ConfiguratioHostServices)
             .Build();
        }

        private void ConfiguratioHostServices(HostBuilderContext hostBuilder, IServiceCollection services)
        {
            // Every registration is a singleton, so each resolve of MainWindow or RegistrationCode
            // returns the one instance the container created.
            services.AddSingleton<IAlgorithmServices, AlgorithmServices>();
            services.AddSingleton<IPatientInfoServices, PatientInfoServices>();
            services.AddSingleton<IBleOperationServices, BleOperationServices>();
            services.AddSingleton<IRegisterInfoServives, RegisterInfoServives>();
            services.AddSingleton<PatientInfrastructure>();
            services.AddSingleton<ViewModels.UserHomeViewModel>();
            services.AddSingleton<MainWindow>();
            services.AddSingleton<RegistrationCode>();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Runs before the host starts, so logging from startup onward uses these settings; the
            // relative path resolves against the current working directory.
            log4net.Config.XmlConfigurator.Configure(new FileInfo("Log4net.config"));

            _host?.Start();
            // The result of IsRegister decides the first window: true shows MainWindow, false
            // shows RegistrationCode.
            var service=Current._host?.Services.GetService<IRegisterInfoServives>();
            if (service.IsRegister())
            {
                var mainWindow=_host?.Services.GetRequiredService<MainWindow>();
                mainWindow?.Show();
            }
            else
            {
                var registration=_host?.Services.GetRequiredService<RegistrationCode>();
                registration?.Show();
            }

            // Attached only after the first window is shown, so exceptions thrown earlier in this
            // method do not reach these handlers.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            base.DispatcherUnhandledException += App_DispatcherUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            base.OnStartup(e);
        }

        /// <summary>
        /// Being async void, base.OnExit runs first, and Dispose runs only after StopAsync has
        /// completed.
        /// </summary>
        protected override async void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            if (_host != null)
            {
                await _host.StopAsync();
            }
            _host.Dispose();
        }
        /// <summary>
        ///	 处理未捕获的异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskScheduler_UnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
        {
            Growl.Error("TaskScheduler_UnobservedTaskException", _token);
            _log.Warn($"TaskScheduler_UnobservedTaskException：{Environment.NewLine}{e.Exception}");
            // Marking the exception observed keeps the runtime from escalating it any further.
            e.SetObserved();
        }

        /// <summary>
        /// UnhandledException cannot mark the exception handled, so the process still ends after
        /// the notification and log entry.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Growl.Error("CurrentDomain_UnhandledException", _token);
            _log.Warn($"CurrentDomain_UnhandledException：{Environment.NewLine}{e.ExceptionObject}");
        }

        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Covers exceptions raised on the UI dispatcher thread.
            Growl.Error("App_DispatcherUnhandledException", _token);
            _log.Warn($"App_DispatcherUnhandledException：{Environment.NewLine}{e.Exception}");
            // 把 e.Handled 属性设置为真。表示一个异常已经被处理了，防止程序在默认情况下终止
            e.Handled = true;
        }
    }
}
