/*
 * Runs an analysis assembly on a background thread and reports the outcome through CompleteEvent.
 * AnalysisArgument carries the DLL path, work folder and file names. Start creates the thread. run
 * loads the assembly by path, creates the class named in the resources, and invokes its Execute by
 * reflection. Stop waits for that thread.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Sequence
{
	/// <summary>
	/// 解析DLLに渡す引数（DLLのパス、作業フォルダ、入力ファイル名1～3、出力ファイル名1）です。
	/// </summary>
	public class AnalysisArgument
	{
		public AnalysisArgument(string dllPath, string folder, string input1, string input2, string input3, string output1)
		{
			DllPath = dllPath;
			Folder = folder;
			Input1 = input1;
			Input2 = input2;
			Input3 = input3;
			Output1 = output1;
		}

		public string DllPath { get; private set; }
		public string Folder { get; private set; }
		public string Input1 { get; private set; }
		public string Input2 { get; private set; }
		public string Input3 { get; private set; }
		public string Output1 { get; private set; }
	}

	/// <summary>
	/// 解析DLLを別スレッドで呼び出し、終了を CompleteEvent で通知します。
	/// 解析DLL（Resources.Name_Directory_PTuning_Analysis フォルダの Resources.Name_File_Analysis_Dll）は
	/// Resources.Name_File_Analysis_DllClass のクラスを持ち、その Execute(作業フォルダ, 入力1, 入力2, 入力3, 出力1)
	/// が作業フォルダの出力ファイル1に解析結果を追記します（戻り値 0:正常）。
	/// </summary>
	public class AnalysisThread
	{
		public delegate void CompleteAnalysisHandler(object sender, ErrorEventArgs e);

		public event CompleteAnalysisHandler CompleteEvent;

		private readonly AnalysisArgument argument;
		private Thread thread;

		public AnalysisThread(AnalysisArgument argument)
		{
			this.argument = argument;
		}

		public void Start()
		{
			// Each Start replaces the stored thread without joining the one before.
			thread = new Thread(run);
			CommonUtil.SetCulture(thread);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// 解析の終了を待ちます。
		/// </summary>
		public void Stop()
		{
			Thread th = thread;
			// Skipping the current thread avoids a self-join when Stop is called from a
			// CompleteEvent handler, which runs on the analysis thread.
			if (th != null && th != Thread.CurrentThread)
			{
				th.Join();
			}
			thread = null;
		}

		private void run()
		{
			Exception error = null;
			try
			{
				Assembly asm = Assembly.LoadFrom(argument.DllPath);
				// Passing true makes a missing class throw, and that exception is reported through
				// the event.
				Type type = asm.GetType(Properties.Resources.Name_File_Analysis_DllClass, true);
				object analyzer = Activator.CreateInstance(type);
				object ret = type.GetMethod("Execute").Invoke(analyzer, new object[] {
					argument.Folder, argument.Input1, argument.Input2, argument.Input3, argument.Output1 });
				// Only an int other than 0 is a failure. A null or non-int return counts as
				// success.
				if (ret is int && (int)ret != 0)
				{
					throw new ApplicationException(Path.GetFileName(argument.DllPath) + " returned " + ret);
				}
			}
			catch (TargetInvocationException ex)
			{
				// Invoke wraps whatever Execute throws in TargetInvocationException, so the inner
				// exception is unwrapped to report the analyzer's own error.
				error = ex.InnerException ?? ex;
			}
			catch (Exception ex)
			{
				error = ex;
			}
			// The event is raised on every path, with a null error on success. Copying it first
			// keeps an unsubscribe between the check and the call from nulling it.
			CompleteAnalysisHandler handler = CompleteEvent;
			if (handler != null)
			{
				handler(this, new ErrorEventArgs(error));
			}
		}
	}
}
