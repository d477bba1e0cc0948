using System;
using System.Windows.Forms;

namespace VN_D5_JapaneseInput
{
	/// <summary>
	/// アプリケーションのエントリポイント
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
