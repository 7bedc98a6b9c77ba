/*
 * Queues service models for loading and runs them only after a session check. Load creates and
 * queues a model and starts a ping unless a check is already running. When the ping reports a live
 * session the queue is executed; when it reports expiry the session is renewed first, through a
 * login token requested over messaging or through a login window, and the queue runs after a
 * successful login. Loaded models are matched back to their wrapper by reference in AllModels, and
 * the wrapper invokes the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RalviVik.WAFServices.Clients;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.WAFClient
{
    public class ServiceDataFactory
    {
        LoginViewWnd _loginWnd;
        LoginModelWnd _wndModel;
        /// <summary>
        /// Set from the start of a ping until the ping, or any relogin it triggers, finishes.
        /// </summary>
        bool inPing;
        /// <summary>
        /// Models waiting for a valid session.
        /// </summary>
        protected readonly List<IServiceModelWrapper> pendingModels = new List<IServiceModelWrapper>();
        /// <summary>
        /// Models queued or executing whose Loaded event has not yet been handled; entries are
        /// removed once their callback has run.
        /// </summary>
        protected readonly List<IServiceModelWrapper> AllModels = new List<IServiceModelWrapper>();

        public ServiceDataFactory()
        {
        }
        public virtual void Load<TModel>(Action<TModel> onLoadedCallback, params object[] args)
        where TModel: ServiceData
        {
            // args must match a public constructor of TModel, because Activator picks the
            // constructor by the argument values.
            var model = Activator.CreateInstance(typeof(TModel), args) as TModel;
            var wrapper = new ModelWarapper<TModel>(model, onLoadedCallback);
            pendingModels.Add(wrapper);
            AllModels.Add(wrapper);
            if (!inPing)
            {
                inPing = true;
                WAFPlugin.Instance.WAFService.Ping(OnPingCompleted);
            }
        }

        private void OnPingCompleted(WAFServiceState state)
        {
            if (state.IsExpired)
                Relogin();
            else
            {
                // Any error other than expiry is only shown; the queued models still run.
                if (state.Error != null)
                    MessageBox.Show("Error in ping!\r\n" + state.Error.Message);
                ProcessModels();
                // While a relogin is pending the flag stays set, so a Load during the login wait
                // only joins the queue; the login handlers clear it.
                inPing = false;
            }
        }

        private void Relogin()
        {
            // In the plugin host a token is requested over messaging; otherwise the user logs in
            // through a window.
            if (WAFPlugin.Instance.WafCommunicator.IsDWPlugin)
            {
                WAFPlugin.Instance.PluginRoot.Freeze(20, "Session expired! Request for new login token...");
                // The handler is subscribed before the request is sent, so the reply cannot arrive
                // unhandled.
                WAFPlugin.Instance.WafCommunicator.Subscribe<LoginTokenArgs>(OnLoginTokenRecieved);
                WAFPlugin.Instance.WafCommunicator.SendToWaf(new LoginTokenArgs());
            }
            else
            {
                // Organization and user name are prefilled from the current service and locked, so
                // only the password is entered.
                _wndModel = new LoginModelWnd(new LoginModel(WAFPlugin.Instance.Localization, WAFPlugin.Instance.WAFService.Organization, WAFPlugin.Instance.WAFService.UserName, "")
                {
                    IsOrgEnabled = false,
                    IsLoginTypeEnabled = false,
                    IsUserNameEnabled = false
                });
                _loginWnd = new LoginViewWnd(_wndModel);
                _loginWnd.Login += LoginWnd_Login;
                // Closing the window without a login ends the wait, so a later Load asks again.
                _loginWnd.Closed += (sender, e) => inPing = false;
                _loginWnd.Show();
            }
        }

        void LoginWnd_Login(object sender, LoginEventArgs e)
        {
            // Disabled while the request runs; OnLoginWithWnd enables it again on error.
            _wndModel.LoginModel.IsLoginEnabled = false;
            WAFPlugin.Instance.WAFService.Login(e.UserName, e.Password, e.Organization, OnLoginWithWnd);
        }

        public void OnLoginTokenRecieved(DWMessageRecievedEventArgs<LoginTokenArgs> args)
        {
            // Unsubscribing first makes the handler one-shot, so later token messages do not start
            // another login.
            WAFPlugin.Instance.WafCommunicator.UnSubscribe<LoginTokenArgs>(OnLoginTokenRecieved);

            WAFPlugin.Instance.WAFService.LoginWithToken(args.Data.Token, OnLoginWithToken);
        }

        private void OnLoginWithWnd(LoginCompletedEventArgs e)
        {
            // A failed login keeps the window open and inPing set, so queued models wait for a
            // retry.
            if (e.Error != null)
            {
                _wndModel.LoginModel.IsLoginEnabled = true;
                MessageBox.Show(WAFPlugin.Instance.Localization.GetLocalizedString("RalviVik_Silverlight_WAFClient_LoginError") + "\r\n" + e.Error.Message);
                return;
            }
            _loginWnd.Login -= LoginWnd_Login;
            _loginWnd.Close();
            _loginWnd = null;
            _wndModel = null;
            inPing = false;
            ProcessModels();
        }

        private void OnLoginWithToken(LoginWithTokenCompletedEventArgs args)
        {
            // Unfrozen before the error check, so the root is unfrozen on both outcomes.
            WAFPlugin.Instance.PluginRoot.UnFreeze();
            inPing = false;
            // On error the queued models stay in pendingModels until a later Load's ping succeeds.
            if (args.Error != null)
            {
                MessageBox.Show(WAFPlugin.Instance.Localization.GetLocalizedString("RalviVik_Silverlight_WAFClient_LoginError") + "\r\n" + args.Error.Message);
                return;
            }
            ProcessModels();
        }

        protected virtual void ProcessModels()
        {
            // The queue is copied and cleared first, so a Load made during Execute or a callback
            // goes into the next round instead of into the list being iterated.
            var models = new List<IServiceModelWrapper>(pendingModels);
            pendingModels.Clear();
            foreach (var info in models)
            {
                info.Model.Loaded += OnModelLoaded;
                info.Model.Execute();
            }
        }
        protected virtual void OnModelLoaded(object sender, EventArgs e)
        {
            var model = sender as ServiceData;
            if (model != null)
            {
                // Unhooked so that a model raising Loaded again does not call its callback a
                // second time.
                model.Loaded -= OnModelLoaded;
                var info = GetWrapperOfModel(model);
                if (info != null)
                {
                    info.NotifyLoaded();
                    AllModels.Remove(info);
                }
            }
        }
        /// <summary>
        /// Matches by reference; returns null once the wrapper has been removed after its callback.
        /// </summary>
        protected IServiceModelWrapper GetWrapperOfModel(ServiceData modelInstance)
        {
            var models = new List<IServiceModelWrapper>(AllModels);
            foreach (var info in models)
            {
                if (info.Model == modelInstance)
                {
                    return info;
                }
            }
            return null;
        }
    }
}
