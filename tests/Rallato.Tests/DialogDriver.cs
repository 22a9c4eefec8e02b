/*
 * Test helper: drives a modal dialog by code. The steps run one after another from a timer on the
 * dialog's own thread; a step that opens another modal dialog (a message box, a picker) stays
 * open while the next steps answer that dialog. Every message box met is answered by a step and
 * its text kept in Messages. Past the time limit every open form is closed, so a test never hangs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Rallato.Tests
{
	public sealed class DialogDriver
	{
		private readonly LinkedList<Func<bool>> m_Steps = new LinkedList<Func<bool>>();
		private readonly HashSet<Form> m_Answered = new HashSet<Form>();
		public readonly List<string> Messages = new List<string>();
		public Exception Error;

		/// <summary>Runs <paramref name="action"/> as the next step.</summary>
		public DialogDriver Do(Action action)
		{
			m_Steps.AddLast(() => { action(); return true; });
			return this;
		}

		/// <summary>Waits for the open form of type T, runs <paramref name="action"/> on it.</summary>
		public DialogDriver On<T>(Action<T> action) where T : Form
		{
			m_Steps.AddLast(() =>
			{
				T form = Open<T>();
				if (form == null || !form.Visible) return false;
				action(form);
				return true;
			});
			return this;
		}

		/// <summary>Waits for the open form whose title starts with <paramref name="title"/>, runs <paramref name="action"/> on it.</summary>
		public DialogDriver On(string title, Action<Form> action)
		{
			m_Steps.AddLast(() =>
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text.StartsWith(title));
				if (form == null) return false;
				action(form);
				return true;
			});
			return this;
		}

		/// <summary>Waits for a message box whose text contains <paramref name="text"/> and closes it with <paramref name="answer"/>.</summary>
		public DialogDriver Answer(string text, DialogResult answer)
		{
			m_Steps.AddLast(() =>
			{
				Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !m_Answered.Contains(f));
				if (box == null) return false;
				m_Answered.Add(box);
				string shown = Get<string>(box, "msgbox_text");
				Messages.Add(shown);
				if (!shown.Contains(text)) throw new InvalidOperationException("unexpected message: " + shown);
				box.DialogResult = answer;
				return true;
			});
			return this;
		}

		/// <summary>Closes the form of type T with <paramref name="result"/> (after the steps before it).</summary>
		public DialogDriver Close<T>(DialogResult result) where T : Form
		{
			return On<T>(f => f.DialogResult = result);
		}

		/// <summary>On a thread of its own, shows the dialog with <paramref name="show"/> and runs the steps against it.</summary>
		public void Run(Action show, int seconds = 60)
		{
			Thread t = new Thread(() =>
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				DateTime end = DateTime.Now.AddSeconds(seconds);
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				// Steps are posted rather than run in the tick: a timer does not tick again while
				// its handler is inside a modal dialog, a posted step does not hold it up.
				Control poster = new Control();
				poster.CreateControl();
				bool posted = false;
				timer.Tick += delegate
				{
					if (DateTime.Now > end || Error != null)
					{
						// closes the topmost open form, one a tick, until the dialog has returned; a
						// message box is answered Yes, as a "lose the changes?" prompt would otherwise
						// keep the dialog open. Posted, as closing may open another modal prompt.
						if (Error == null) Error = new TimeoutException("steps left: " + m_Steps.Count);
						if (posted) return;
						posted = true;
						poster.BeginInvoke((MethodInvoker)delegate
						{
							posted = false;
							Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
							if (top != null) top.DialogResult = top.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
						});
						return;
					}
					if (m_Steps.Count == 0 || posted) return;
					Func<bool> step = m_Steps.First.Value;
					m_Steps.RemoveFirst();
					posted = true;
					poster.BeginInvoke((MethodInvoker)delegate
					{
						posted = false;
						try
						{
							if (!step()) m_Steps.AddFirst(step);
						}
						catch (Exception e)
						{
							if (Error == null) Error = e;
						}
					});
				};
				timer.Start();
				try
				{
					show();
				}
				catch (Exception e)
				{
					if (Error == null) Error = e;
				}
				timer.Stop();
				if (Error == null && m_Steps.Count > 0) Error = new InvalidOperationException("the dialog closed with steps left: " + m_Steps.Count);
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			t.Join();
			if (Error != null) throw new Exception("form driver: " + Error.Message, Error);
		}

		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault();
		}

		/// <summary>A private field of <paramref name="target"/> (or of its base classes).</summary>
		public static T Get<T>(object target, string field)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null) return (T)f.GetValue(target);
			}
			throw new MissingFieldException(target.GetType().Name, field);
		}

		/// <summary>Calls a private method of <paramref name="target"/>.</summary>
		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}
	}
}
