using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CAN_Reprogramming_Tool {
    public class MyWebBrowserCtrl : WebBrowser {
        public delegate void NewWindow3EventHandler(ref object ppDisp, ref bool cancel, uint dwFlags, object sender, string bstrURL);
        public event NewWindow3EventHandler NewWindow3;

        AxHost.ConnectionPointCookie cookie;

        protected override void CreateSink() {
            base.CreateSink();
            cookie = new AxHost.ConnectionPointCookie(ActiveXInstance, new BrowserEvents(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink() {
            if (cookie != null) {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        [ClassInterface(ClassInterfaceType.None)]
        class BrowserEvents : StandardOleMarshalObject, DWebBrowserEvents2 {
            MyWebBrowserCtrl browser;

            public BrowserEvents(MyWebBrowserCtrl browser) {
                this.browser = browser;
            }

            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl) {
                browser.NewWindow3?.Invoke(ref ppDisp, ref Cancel, dwFlags, browser, bstrUrl);
            }
        }
    }

    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DWebBrowserEvents2 {
        [DispId(273)]
        void NewWindow3([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In, Out] ref bool Cancel, [In] uint dwFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);
    }
}
