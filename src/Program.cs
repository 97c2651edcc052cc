/*
 * Entry point that loads settings with PrgEnv.GetRegAll and runs frmMain only when it can take a
 * named mutex without waiting. A second copy instead shows an "already running" notice in the
 * language chosen by PrgEnv.intLanguage and exits. On Windows NT version 5 or later the mutex name
 * gets the Global\ prefix, so the mutex is shared across user sessions.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;

namespace Smart_NET
{
    static class Program
    {
        /// <summary>
        /// Not readonly, because Main prefixes it with Global\ before creating the mutex.
        /// </summary>
        private static string strAppConstName = "WelterixSmartNet";
        private static System.Threading.Mutex mutexObject;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // アプリケーション定数に書かれた文字列が多重起動しているか判断する
            // ミューテックス初期化を試みる //
            Application.EnableVisualStyles();
            // Must run before the first window is created; Windows Forms throws if it is called
            // afterwards.
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs before any message below reads PrgEnv.intLanguage.
            PrgEnv.GetRegAll();

            try
            {
                // OSがWindowsNTかどうかを確認する //
                OperatingSystem currentOs = Environment.OSVersion;
                // ２．グローバル名前空間をミューテックス定数に付加 //
                if (currentOs.Platform == PlatformID.Win32NT && currentOs.Version.Major >= 5)
                {
                    strAppConstName = @"Global\" + strAppConstName;
                }
                try
                {
                    // ３．ミューテックス定数を使って、アプリケーションを一意に特定 //
                    mutexObject = new System.Threading.Mutex(false, strAppConstName);
                }
                catch (ApplicationException ex)
                {
                    // Codes 0 to 3 show a notice; any other value exits without a message.
                    switch (PrgEnv.intLanguage) // 0	ENG 1	日本語 
                    {
                        case 0:
                            MessageBox.Show("It is not possible to start at the same time by two.");
                            break;
                        case 1:
                            MessageBox.Show("すでに起動しています。2つ同時には起動できません。");
                            break;
                        case 2:
                            MessageBox.Show("已经启动着。同时不能启动2个。");
                            break;
                        case 3:
                            MessageBox.Show("벌써 기동하고 있습니다.2동시에는 기동할 수 없습니다.");
                            break;
                    }
                    return;
                }

                // ４．アプリケーションの多重起動の判定 //
                if (mutexObject.WaitOne(0, false) == true)
                {
                    // ５．アプリケーションの実行 //
                    Application.Run(new frmMain());
                    // ６．ミューテックス操作終了 //
                    mutexObject.ReleaseMutex(); 
                }
                else
                {
                    switch (PrgEnv.intLanguage) // 0	ENG 1	日本語 
                    {
                        case 0:
                            MessageBox.Show("It is not possible to start at the same time by two.");
                            break;
                        case 1:
                            MessageBox.Show("すでに起動しています。2つ同時には起動できません。");
                            break;
                        case 2:
                            MessageBox.Show("已经启动着。同时不能启动2个。");
                            break;
                        case 3:
                            MessageBox.Show("벌써 기동하고 있습니다.2동시에는 기동할 수 없습니다.");
                            break;
                    }
                }
                // Runs on both paths; the owning instance has already released the mutex once
                // Application.Run returns. The empty catch below ends Main silently on any other
                // exception.
                mutexObject.Close();
            }
            catch
            {
            }
        }
    }
}
