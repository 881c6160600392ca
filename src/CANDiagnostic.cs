/*
 * A Windows Forms window hosts embedded web browser pages in tabs: a fixed Configuration tab built
 * on load, and one tab per CAN node id. Both kinds of tab turn page requests for a new window into
 * calls to OpenSummaryPage, which reads a nodeId from the URL query and either reselects that
 * node's tab or creates a WebBrowserTab and records it in the shared static nodeIdToTabPage map.
 * Every browser sets ObjectForScripting to the form, so page script can call its public methods.
 * The static tabControl is assigned in the constructor and must be set before OpenSummaryPage
 * runs. A tmp folder beside the executable is emptied on load and on close.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Permissions;
using System.Windows.Forms;

namespace CAN_Reprogramming_Tool
{

  /// <summary>
  /// ObjectForScripting requires a COM-visible class, and every browser here uses this form as its
  /// scripting object.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(true)]
  [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
  public class CANDiagnostic : Form
    {
      /// <summary>
      /// Aliases tabControl1 once the constructor runs, so the static OpenSummaryPage and
      /// WebBrowserTab can reach the tabs; it refers to whichever form was constructed last.
      /// </summary>
      public static System.Windows.Forms.TabControl tabControl;
      ContextMenuStrip rightClickTabMenu;
      /// <summary>
      /// Set by the MouseUp handler when the menu opens, and read by the menu's ItemClicked
      /// handler.
      /// </summary>
      TabPage rightClickedPage;
      private IContainer components;
      private System.Windows.Forms.TabControl tabControl1;

      public static Configurationtab configTab = null;
      /// <summary>
      /// One entry per node id, because OpenSummaryPage overwrites by key; an entry can remain
      /// after its page is closed from the context menu.
      /// </summary>
      public static Dictionary<int, WebBrowserTab> nodeIdToTabPage = new Dictionary<int, WebBrowserTab>();
      public static bool tryingToCloseApplication = false;

      public CANDiagnostic()
        {
          InitializeComponent();
          Text = "CAN Diagnostic Tool" + " v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
          tabControl = tabControl1;

          // Raises Internet Explorer's per-user script statement limit so long-running script in
          // the embedded browsers is not interrupted.
          Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\Styles", "MaxScriptStatements", uint.MaxValue);
          rightClickTabMenu = new ContextMenuStrip();
          rightClickTabMenu.Items.Add("Close");
          rightClickTabMenu.ItemClicked += new ToolStripItemClickedEventHandler(rightClickTabMenu_ItemClicked);
        }

    private void CANDiagnostic_Load(object sender, EventArgs e)
    {
      // Built first, so the Configuration page sits at index 0, which the right-click scan skips.
      configTab = new Configurationtab(tabControl1, this);

      tabControl.MouseUp += tabControl1_MouseUp;

      // purge tmp folder contents
      string tmpFolderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"tmp");
      // Only top-level files are deleted; failures such as locked files are ignored so loading
      // continues.
      if (Directory.Exists(tmpFolderPath))
      {
        foreach (var tmpFile in Directory.GetFiles(tmpFolderPath))
        {
          try
          {
            File.Delete(tmpFile);
          }
          catch (Exception) { }
        }
      }
    }

    /// <summary>
    /// Throws KeyNotFoundException if fromNodeId has no tab, and FormatException if either id is
    /// not an integer.
    /// </summary>
    public void RefreshAllTabs(string fromNodeId, string toNodeId, string baudRate)
    {
      if (fromNodeId != toNodeId)
      {
        // Moves the tab to the new key; e.g. from "5" to "7" gives the old tab key 7, and any tab
        // already under 7 loses its map entry.
        nodeIdToTabPage[Convert.ToInt32(toNodeId)] = nodeIdToTabPage[Convert.ToInt32(fromNodeId)];    //change the key
        nodeIdToTabPage.Remove(Convert.ToInt32(fromNodeId));
      }

      foreach (int nodeId in nodeIdToTabPage.Keys)
      {
        // Each node page's script gets its own id and the shared baud rate.
        nodeIdToTabPage[nodeId].webBrowser.Document.InvokeScript("UpdateTitleAndBaudRate", new string[] { nodeId.ToString(), baudRate });
        nodeIdToTabPage[nodeId].thisPage.Text = "Node Id: " + nodeId;
      }

      // Runs last, after all node tabs show their new ids.
      configTab.webBrowser.Document.InvokeScript("RefreshDeviceListNoPassive");

    }

    /// <summary>
    /// Only re-keys and renames the moved tab; when the ids are equal nothing changes.
    /// </summary>
    public void RefreshNodeIDTabTitle(string fromNodeId, string toNodeId, string baudRate)
    {
      //This only needs to update the session tab
      if (fromNodeId != toNodeId)
      {
        nodeIdToTabPage[Convert.ToInt32(toNodeId)] = nodeIdToTabPage[Convert.ToInt32(fromNodeId)];    //change the key
        nodeIdToTabPage.Remove(Convert.ToInt32(fromNodeId));
        nodeIdToTabPage[Convert.ToInt32(toNodeId)].thisPage.Text = "Node Id: " + toNodeId;
      }
    }

    /// <summary>
    /// Extracts into a new random folder under the system temp path and searches every subfolder.
    /// It returns the last path ending in co_config.bin that does not end in pre_co_config.bin, or
    /// "" if none matches. E.g. "x/pre_co_config.bin" is skipped and "x/co_config.bin" is returned.
    /// The temp folder is left in place.
    /// </summary>
    public string UnzipFileIntoBINAndCRC(string pathToZip)
        {
            String tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempFolder);
            ZipFile.ExtractToDirectory(pathToZip, tempFolder);
            var files = Directory.GetFiles(tempFolder, "*", SearchOption.AllDirectories);
            string binFilePath = "";
            foreach (var file in files)
            {
                if (file.ToLower().EndsWith("co_config.bin") && !file.ToLower().EndsWith("pre_co_config.bin"))
                {
                    binFilePath = file;
                }
            }
            return binFilePath;
        }

        public string LoadFileAsBase64Str(string filePath)
        {
            // Reads the whole file into memory before encoding.
            return Convert.ToBase64String(File.ReadAllBytes(filePath));
        }

        public static void OpenSummaryPage(string bstrURL, CANDiagnostic mainControl)
        {
            string[] queryValuesArr;
            int nodeIdToUse = -1;
            // E.g. "Summary.html%3Fa:1,nodeId:3" becomes "Summary.html?a:1,nodeId:3"; the text
            // after the first '?' splits into "a:1" and "nodeId:3", giving node 3.
            bstrURL = bstrURL.Replace("%3F", "?");
            // A URL with no '?' makes index 1 throw IndexOutOfRangeException.
            queryValuesArr = bstrURL.Split('?')[1].Split(',');
            foreach (string queryField in queryValuesArr)
            {
                if (queryField.Contains("nodeId"))
                {
                    // The last field containing "nodeId" wins; with none, the id stays -1 and such
                    // tabs share key -1.
                    nodeIdToUse = Convert.ToInt32(queryField.Split(':')[1]);
                }
            }
            WebBrowserTab openTab;
            // A mapped tab is reused only if it is still shown; a tab closed from the menu fails
            // this check and gets a new page.
            if (nodeIdToTabPage.TryGetValue(nodeIdToUse, out openTab) == true && tabControl.TabPages.Contains(openTab.thisPage) == true)
            {
                tabControl.SelectTab(openTab.thisPage);
                // Points the reused page's script at the calling form.
                openTab.webBrowser.ObjectForScripting = mainControl;
                return;
            }
            WebBrowserTab newWbTab = new WebBrowserTab(new Uri(bstrURL), tabControl, nodeIdToUse, mainControl);
            nodeIdToTabPage[nodeIdToUse] = newWbTab;
            // The WebBrowserTab constructor appends its page last, so this selects the new tab.
            tabControl.SelectTab(tabControl.TabCount - 1);
        }

        private void tabControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Starts at 1 so the Configuration tab never offers Close.
                for (int i = 1; i < tabControl1.TabCount; i++)
                {
                    if (tabControl1.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        rightClickTabMenu.Show(this, new Point(e.X, e.Y));
                        rightClickedPage = tabControl1.TabPages[i];
                        return;
                    }
                }
                rightClickTabMenu.Hide();
                return;
            }
            rightClickTabMenu.Hide();
        }

    private void rightClickTabMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // The map entry for the removed page is left as is; OpenSummaryPage's Contains check
      // accounts for it.
      tabControl1.TabPages.Remove(rightClickedPage);
    }

    private void CANDiagnostic_FormClosed(object sender, FormClosedEventArgs e)
    {
      // purge tmp folder contents
      string tmpFolderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tmp");
      if (Directory.Exists(tmpFolderPath))
      {
        foreach (var tmpFile in Directory.GetFiles(tmpFolderPath))
        {
          try
          {
            File.Delete(tmpFile);
          }
          catch (Exception) { }
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Also wires the Load and FormClosed handlers, which is what runs the tmp purge and builds the
    /// Configuration tab.
    /// </summary>
    private void InitializeComponent()
    {
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.tabControl1.Location = new Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new Size(573, 721);
      this.tabControl1.TabIndex = 0;
      // 
      // CANDiagnostic
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(573, 721);
      this.Controls.Add(this.tabControl1);
      this.Name = "CANDiagnostic";
      this.Text = "CAN Diagnostic Tool";
      this.FormClosed += new FormClosedEventHandler(this.CANDiagnostic_FormClosed);
      this.Load += new EventHandler(this.CANDiagnostic_Load);
      this.ResumeLayout(false);
    }
  }

  /// <summary>
  /// Builds the Configuration tab, whose browser loads ConfigurationLayout.html from the
  /// application base directory.
  /// </summary>
  public class Configurationtab
    {
        private System.Windows.Forms.TabControl parent;
        public MyWebBrowserCtrl webBrowser;
        private CANDiagnostic mainControl;

        public Configurationtab(System.Windows.Forms.TabControl parent, CANDiagnostic mainControl)
        {
            this.parent = parent;
            this.mainControl = mainControl;
            TabPage page = new TabPage("Configuration");
            webBrowser = new MyWebBrowserCtrl();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.ObjectForScripting = mainControl;
            webBrowser.NewWindow3 += myWebBrowserCtrl1_NewWindow3;
            page.Controls.Add(webBrowser);
            parent.TabPages.Add(page);
            webBrowser.Navigate(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationLayout.html")));
        }

    private void myWebBrowserCtrl1_NewWindow3(ref object ppDisp, ref bool cancel, uint dwFlags, object sender, string bstrURL)
    {
      // Stops the browser opening its own window; the URL becomes a node tab.
      cancel = true;
      CANDiagnostic.OpenSummaryPage(bstrURL, mainControl);
    }

  }

    /// <summary>
    /// One node tab: a page whose browser starts at the given URL and scripts against the form.
    /// </summary>
    public class WebBrowserTab
    {
        private System.Windows.Forms.TabControl parent;
        public System.Windows.Forms.TabPage thisPage;
        public MyWebBrowserCtrl webBrowser;
        private int thisNodeId = -1;

        public CANDiagnostic mainControl;

        public WebBrowserTab(Uri url, System.Windows.Forms.TabControl parent, int nodeId, CANDiagnostic mainControl)
        {
            this.parent = parent;
            this.mainControl = mainControl;
            thisNodeId = nodeId;
            thisPage = new TabPage("Node Id: " + nodeId);
            webBrowser = new MyWebBrowserCtrl();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.ObjectForScripting = mainControl;
            webBrowser.NewWindow3 += myWebBrowserCtrl1_NewWindow3;
            // The page's own navigation is not a navigation away from it
            WebBrowserDocumentCompletedEventHandler watchNavigating = null;
            // Removes itself, so later document loads never add the Navigating handler a second
            // time.
            watchNavigating = (sender, e) =>
            {
                webBrowser.DocumentCompleted -= watchNavigating;
                webBrowser.Navigating += WebBrowser_Navigating;
            };
            webBrowser.DocumentCompleted += watchNavigating;
            thisPage.Controls.Add(webBrowser);
            parent.TabPages.Add(thisPage);
            webBrowser.Navigate(url);
        }

        /// <summary>
        /// Navigating to a SummaryLayout.html URL replaces this tab: it is removed and unmapped,
        /// then OpenSummaryPage opens a tab for the node id in the new URL, which may differ.
        /// </summary>
        private void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            Debug.Print(e.Url.ToString());
            if (e.Url.ToString().Contains("SummaryLayout.html") == true)
            {
                CANDiagnostic.tabControl.TabPages.Remove(thisPage);
                CANDiagnostic.nodeIdToTabPage.Remove(thisNodeId);
                CANDiagnostic.OpenSummaryPage(e.Url.ToString(), mainControl);
                return;
            }
            // Local file links are cancelled here and given to explorer.exe, so they open outside
            // the embedded browser.
            if (e.Url.ToString().StartsWith("file:///") == true)
            {
                e.Cancel = true;
                System.Diagnostics.Process.Start("explorer.exe", e.Url.ToString());
            }


        }

        private void myWebBrowserCtrl1_NewWindow3(ref object ppDisp, ref bool cancel, uint dwFlags, object sender, string bstrURL)
        {
          // Same handling as the Configuration tab: no separate window, only a node tab.
          cancel = true;
          CANDiagnostic.OpenSummaryPage(bstrURL, mainControl);
        }
    }

    internal class Integer
    {
    }
}
