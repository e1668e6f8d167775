namespace SMPPClient.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the SmppClient form as the program does, with the shipped settings written where the
	/// form looks for them, beside the stand-in SMSC started on a free loopback port.
	/// </summary>
	public sealed class Harness : IDisposable
	{
		/// <summary>
		/// Under the test host the form reads its settings beside the test host's exe
		/// </summary>
		public static readonly string ConfigPath = Application.ExecutablePath.Replace("exe", "config");

		public readonly int Port = new Random().Next(20000, 32000);
		public readonly SmppClient Form;
		readonly System.Diagnostics.Process smsc;
		readonly List<string> printed = new List<string>();

		public Harness(Action<Configuration> settings = null)
		{
			ProcessStartInfo start = new ProcessStartInfo("node", "smsc.js " + Port);
			start.WorkingDirectory = "../../../../stubs/smsc";
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			smsc = System.Diagnostics.Process.Start(start);
			smsc.OutputDataReceived += (sender, e) => { lock(printed) if(e.Data != null) printed.Add(e.Data); };
			smsc.BeginOutputReadLine();
			Printed("listening");

			Configuration config = Configuration.Deserialize("SmppClient.config");
			if(settings != null)
			{
				settings(config);
			}
			Configuration.Serialize(ConfigPath, config);
			Form = new SmppClient();
			Form.Show();
		}

		public T Find<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true).Single();
		}

		public string Text(string name)
		{
			return Find<Control>(name).Text;
		}

		public void Type(string box, string text)
		{
			Find<TextBox>(box).Text = text;
		}

		public void Click(string button)
		{
			Find<Button>(button).PerformClick();
		}

		public T Field<T>(string name)
		{
			return (T)typeof(SmppClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void Menu(string item)
		{
			Field<ToolStripMenuItem>(item).PerformClick();
		}

		public string Status
		{
			get { return Find<StatusStrip>("statusStrip").Items["toolStripStatusLabel1"].Text; }
		}

		/// <summary>
		/// Once a dialog of type T opens, hands it to answer, which closes it
		/// </summary>
		public void WhenShown<T>(Action<T> answer) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if(dialog != null && dialog.Visible)
				{
					timer.Dispose();
					answer(dialog);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Binds with the boxes as they are, the port box pointed at the stand-in
		/// </summary>
		public void Bind()
		{
			Type("textBoxPort", Port.ToString());
			Click("buttonBind");
			Until(() => Status == "Connected");
		}

		/// <summary>
		/// Runs the form's messages until the SMSC has printed the count-th line holding text,
		/// and returns that line
		/// </summary>
		public string Printed(string text, int count = 1)
		{
			string[] lines = null;
			Until(() => { lock(printed) lines = printed.Where(line => line.Contains(text)).ToArray(); return lines.Length >= count; });
			return lines[count - 1];
		}

		public void Until(Func<bool> done)
		{
			for(Stopwatch time = Stopwatch.StartNew(); !done(); System.Threading.Thread.Sleep(10))
			{
				if(time.ElapsedMilliseconds > 10000)
				{
					lock(printed) throw new TimeoutException("the SMSC printed:\n" + string.Join("\n", printed));
				}
				Application.DoEvents();
			}
		}

		public void Dispose()
		{
			Form.Dispose();
			smsc.Kill();
			System.IO.File.Delete(ConfigPath);
		}
	}
}
