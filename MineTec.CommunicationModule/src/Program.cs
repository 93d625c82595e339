/*
 * Starts the application: signs in with the company code, user and password given on the command
 * line (LoginManager.Login), builds one main window that holds a page for each module of
 * LoginManager.moduleList that AuthMange allows, opening on CommunicationForm's page, starts the poll
 * (ShellBllGlobal.ConnectToServer) and runs the window. Module commands sent through ModuleManager
 * reach the named module's ExecuteCommand, and so do the commands that the server's notices queue in ShellBllGlobal. An exception that a handler lets through is recorded and shown, and the
 * program goes on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Minetec.BaseUI.BaseForm;
using MineTec.ShellBLL;
using MineTec.ShellBLL.Manager;
using MineTec.ShellBLL.Model;
using WeldeRio.Utility;

namespace MineTec.CommunicationModule
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：公司代码 用户名 密码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Mono's HttpWebRequest resumes some of its awaits on the caller's synchronization context: a blocking request on the
            // UI thread would wait for a continuation posted to that thread until it times out, so WinForms installs none
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // a handler that throws (under Mono, Process.Start of a link or a file does) is recorded and shown, and the
            // program goes on, as the platform's own dialog would let it on Windows
            Application.ThreadException += (s, e) =>
            {
                MyException.Record(e.Exception);
                DZMessageBox.Show(e.Exception.Message, "提示");
            };
            if (args.Length < 3)
            {
                DZMessageBox.Show("MineTec.CommunicationModule.exe <公司代码> <用户名> <密码>", "登录");
                return;
            }

            LoginManager loginManager = new LoginManager();
            loginManager.LoadCompanyInfo();
            string result = loginManager.Login(args[0], args[1], args[2], string.Empty, false, false, 0);
            if (result != "1")
            {
                // "0,<message>" is a refusal, "2,<message>,…" asks for a check code
                string[] parts = result.Split(',');
                DZMessageBox.Show(parts.Length > 1 ? parts[1] : result, "登录");
                return;
            }

            // the modules subscribe to the poll's packages as they are created, so the poll starts after them
            Form mainWindow = CreateMainWindow(loginManager.moduleList);
            ShellBllGlobal.ConnectToServer();
            Application.Run(mainWindow);
        }

        /// <summary>
        /// The main window: one page per permitted module in ModuleIndex order, titled with its
        /// ModuleDisplayName, the CommunicationForm's page in front; a menu opens the settings of
        /// each module that names a setting class. It stays subscribed to
        /// ModuleManager.CommandPending and ShellBllGlobal.GotCommand until it is disposed.
        /// </summary>
        public static Form CreateMainWindow(List<ModuleInfoModel> modules)
        {
            Form mainWindow = new Form
            {
                Text = ShellBllGlobal.CompanyInfo.CompanyName + " - " + ShellBllGlobal.User.UserName,
                Size = new Size(1280, 800),
                StartPosition = FormStartPosition.CenterScreen
            };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            MenuStrip menu = new MenuStrip();
            Dictionary<string, TabPage> pages = new Dictionary<string, TabPage>();

            foreach (ModuleInfoModel module in modules.Where(n => AuthMange.CheckModuleAuth(n.ModuleClassName)).OrderBy(n => n.ModuleIndex))
            {
                Assembly assembly = Assembly.Load(Path.GetFileNameWithoutExtension(module.ModuleDLLName));
                DockerForm form = assembly.CreateInstance(module.ModuleClassName) as DockerForm;
                if (form == null)
                {
                    continue;
                }
                if (form.AutoScaleMode == AutoScaleMode.Font)
                {
                    FitUnscaledControls(form);
                }
                form.TopLevel = false;
                form.Dock = DockStyle.Fill;
                form.Visible = true;
                // the page takes the form's size: docked into a page that has no size yet (200x100), the form shrank,
                // ChatPanel, anchored, fell to no width and lost its distance to the right edge (it came back 1065 px wide)
                TabPage page = new TabPage(module.ModuleDisplayName) { Tag = form, Size = form.Size };
                page.Controls.Add(form);
                tabs.TabPages.Add(page);
                pages[module.ModuleName] = page;
                if (form is CommunicationForm)
                {
                    tabs.SelectedTab = page;
                }
                if (!string.IsNullOrEmpty(module.ModuleSettingClassName))
                {
                    string settingClassName = module.ModuleSettingClassName;
                    menu.Items.Add(module.ModuleDisplayName + "设置", null, (s, e) => ShowSetting(mainWindow, (DZSettingForm)assembly.CreateInstance(settingClassName)));
                }
            }

            // the shown page's form, by its full type name, is the view that a module's timed redraw asks for
            EventHandler showPage = (s, e) => ShellBllGlobal.CurrentView = tabs.SelectedTab == null ? null : tabs.SelectedTab.Tag.GetType().FullName;
            tabs.SelectedIndexChanged += showPage;
            showPage(tabs, EventArgs.Empty);

            EventHandler<ShellBLL.EventArgs.ModuleCommandEventArgs> commandPending = (s, e) =>
            {
                TabPage page;
                if (!pages.TryGetValue(e.ModuleName, out page))
                {
                    return;
                }
                if (e.ActivateModule)
                {
                    tabs.SelectedTab = page;
                }
                ((DockerForm)page.Tag).ExecuteCommand(e.Command, e.Parameter);
            };
            ModuleManager.Instance.CommandPending += commandPending;
            mainWindow.Disposed += (s, e) => ModuleManager.Instance.CommandPending -= commandPending;

            // the server's notices (replies or tags changed) are queued for a module by name and announced on the poll's
            // thread, inside the queue's lock: the pages take their queued commands on the UI thread, and those queued
            // before the window had a handle (the first poll) once it has one
            MethodInvoker runCachedCommands = () =>
            {
                foreach (KeyValuePair<string, TabPage> page in pages)
                {
                    foreach (CacheCommand command in ShellBllGlobal.GetCacheCommand(page.Key))
                    {
                        ((DockerForm)page.Value.Tag).ExecuteCommand(command.Command, command.Parameter);
                    }
                }
            };
            EventHandler<CommandEventArgs> gotCommand = (s, e) => Task.RunOnControlThread(mainWindow, runCachedCommands);
            ShellBllGlobal.GotCommand += gotCommand;
            mainWindow.HandleCreated += (s, e) => mainWindow.BeginInvoke(runCachedCommands);
            mainWindow.Disposed += (s, e) => ShellBllGlobal.GotCommand -= gotCommand;

            mainWindow.Controls.Add(tabs);
            mainWindow.Controls.Add(menu);
            mainWindow.MainMenuStrip = menu;
            return mainWindow;
        }

        /// <summary>
        /// Under Mono 微软雅黑 falls back to DejaVu Sans, so a form laid out for it with AutoScaleMode Font
        /// (CommunicationForm: 7x17 designed, 8x15 measured) is scaled as it is made. Mono moves each UserControl in it
        /// but leaves the control's size to the control's own scaling, which one with AutoScaleMode None (ChatPanel)
        /// never does: ChatPanel ended 70 px below the form. A control anchored on all sides that thus no longer fits
        /// is fitted to its parent's edges.
        /// </summary>
        static void FitUnscaledControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                ContainerControl container = child as ContainerControl;
                if (container == null)
                {
                    // Mono rounds a scaled control's location and size apart (Windows rounds its edges), so a control
                    // that met its parent's bottom may end a pixel below it (the contact lists by CommunicationForm's foot)
                    if (child.Bottom == parent.ClientSize.Height + 1)
                    {
                        child.Height--;
                    }
                    FitUnscaledControls(child);
                }
                else if (container.AutoScaleMode == AutoScaleMode.None && !parent.ClientRectangle.Contains(child.Bounds)
                    && child.Anchor == (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right))
                {
                    child.Size = parent.ClientSize - new Size(child.Location);
                }
            }
        }

        /// <summary>
        /// Shows a module's setting page in a dialog; its save button checks the input and saves.
        /// </summary>
        static void ShowSetting(Form owner, DZSettingForm settingForm)
        {
            settingForm.TopLevel = false;
            settingForm.Dock = DockStyle.Fill;
            settingForm.Visible = true;
            using (Form dialog = new Form { Text = "设置", StartPosition = FormStartPosition.CenterParent })
            {
                Button save = new Button { Text = "保存", Dock = DockStyle.Bottom };
                save.Click += (s, e) =>
                {
                    // HasChange first copies the page being edited (an invite template) into what SaveSetting saves
                    if (!settingForm.HasChange || settingForm.ValidateInput())
                    {
                        settingForm.SaveSetting();
                        dialog.Close();
                    }
                };
                // under Mono, ShowDialog disables every other open form, the setting form inside the dialog included
                dialog.Shown += (s, e) => settingForm.Enabled = true;
                dialog.ClientSize = new Size(settingForm.Width, settingForm.Height + save.Height);
                dialog.Controls.Add(settingForm);
                dialog.Controls.Add(save);
                dialog.ShowDialog(owner);
            }
        }
    }
}
