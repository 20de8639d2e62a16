using System;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace Autodesk.Connectivity.IDServicesWrapper
{
    public class ManagedUserInfo
    {
        public string Name;
        public string Email;
        public string Id;
    };

    public class NotifierEventArgs
    {
        public NotifierEventArgs(UserStatus status)
        {
            _status = status;
            // Starts unhandled; the notifier marks it through SetEventStatus.
            _handled = false;
        }

        public UserStatus GetStatus()
        {
            return _status;
        }

        public bool IsHandled()
        {
            return _handled;
        }

        public void SetEventStatus(bool handled)
        {
            _handled = handled;
        }
        

        UserStatus _status = UserStatus.kNoInit;
        bool _handled = false;
    }

    // Wrapper class to convert std::strings and other unmanaged objects 
    // into managed objects on the fly
    public partial class IDServicesManaged : IDisposable
    {
        /// <summary>
        /// The first call creates the shared instance; every later call returns that same object.
        /// </summary>
        public static IDServicesManaged GetInstance()
        {
            if (_instance == null)
            {
                _instance = new IDServicesManaged();
            }
            return _instance;
        }

        public unsafe void Initialize(int server, IntPtr hostWndHandle)
        {
            //add no handler ability
            Initialize(server, hostWndHandle, null);
        }

        public unsafe void Initialize(int server, IntPtr hostWndHandle, LoginStatusNotifier notifier)
        {
            _loginStatusNotifier = notifier;
            LoginStatusChanged statusChanged = new LoginStatusChanged(OnLoginStatusChanged);
            _gcStatusNotifHdle = GCHandle.Alloc(statusChanged);
            _idService = (IdService*)Marshal.AllocHGlobal(sizeof(IdService));
            _idService->Initialize(server, hostWndHandle, Marshal.GetFunctionPointerForDelegate(statusChanged));
            GC.KeepAlive(this);
        }

        public unsafe bool Uninitialize()
        {
            // Precondition: Initialize must already have created the native service. The assert
            // runs only in debug builds; release builds dereference the pointer unchecked.
            Debug.Assert(_idService != null);
            bool retVal = _idService->Uninitialize();
            // Keeps this wrapper reachable until the native call has returned.
            GC.KeepAlive(this);

            return retVal;
        }

        public unsafe bool IsLoggedIn()
        {
            Debug.Assert(_idService != null);
            bool retVal = _idService->IsLoggedIn();
            GC.KeepAlive(this);

            return retVal;
        }

        /// <summary>
        /// Logout
        /// </summary>
        public unsafe bool LogOut()
        {
            Debug.Assert(_idService != null);
            bool retVal = _idService->LogOut();
            GC.KeepAlive(this);

            return retVal;
        }

        public unsafe bool LogIn()
        {
            Debug.Assert(_idService != null);
            bool retVal = _idService->LogIn();
            GC.KeepAlive(this);

            return retVal;
        }

        public unsafe bool IsLoginValid()
        {
            Debug.Assert(_idService != null);
            bool retVal = _idService->IsLoginValid();
            GC.KeepAlive(this);

            return retVal;
        }

        public unsafe bool IsOAuth2TokenExpired()
        {
            Debug.Assert(_idService != null);
            bool retVal = _idService->IsOAuth2TokenExpired();
            GC.KeepAlive(this);

            return retVal;
        }

        // called when the login status changes
        public void OnLoginStatusChanged(UserStatus userStatus)
        {
            // With no notifier registered, the status change is dropped.
            if(_loginStatusNotifier != null)
                _loginStatusNotifier(new NotifierEventArgs(userStatus));

            GC.KeepAlive(this);
        }
        
        // private methods

        //convert the std strings coming back to managed strings
        unsafe string ToString(std.NativeStringBuffer* strUnamaged)
        {
            // Copies the native characters into a new managed string.
            string retVal = new string(IDServicesWrapperAPI.mc_std_string_ctr_chars(strUnamaged));
            GC.KeepAlive(this);
            return retVal;
        }

        //NOTE: the strings are wide chars
        unsafe System.Security.SecureString ToSecureString(std.NativeStringBuffer* strUnamaged)
        {
            System.Security.SecureString retVal = new System.Security.SecureString();
            for (uint i = 0; i < IDServicesWrapperAPI.mc_std_string_size(strUnamaged); i++)
            {
                // Each wide char is copied into the SecureString, then zeroed in the native buffer
                // so the secret does not stay readable in native memory.
                retVal.AppendChar(*IDServicesWrapperAPI.mc_std_string_operator_index(strUnamaged, i));
                *IDServicesWrapperAPI.mc_std_string_operator_index(strUnamaged, i) = '\0';
            }
            GC.KeepAlive(this);
            return retVal;
        }
        
        unsafe void uninit()
        {
            _gcStatusNotifHdle.Free();
            Marshal.FreeHGlobal((IntPtr)_idService);
            _idService = null;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Native cleanup happens only on an explicit Dispose; with disposing false nothing is
            // released here.
            if (disposing)
            {
                uninit();
            }
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already released the native side, so finalization is skipped.
            GC.SuppressFinalize(this);
            
            GC.KeepAlive(this);
        }
        
        
        public unsafe IdService* _idService;
        private static IDServicesManaged _instance = null;
        private LoginStatusNotifier _loginStatusNotifier = null;
        private System.Runtime.InteropServices.GCHandle _gcStatusNotifHdle;
    };
};
