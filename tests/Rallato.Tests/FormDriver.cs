/*
 * Test helper: plays the user at the modal windows a job opens. Each step waits (20 s at most) until
 * the newest open window is of the named type, then acts on it (clicks, types, reads). A window
 * left open, a step that never came or an exception in an event handler fails the run; the windows
 * still open are then closed one a tick, so a test never hangs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Rallato.Tests
{
	public sealed class FormDriver
	{
		private readonly Queue<KeyValuePair<string, Action<Form>>> m_Steps = new Queue<KeyValuePair<string, Action<Form>>>();
		private string m_Failure;
		private System.Windows.Forms.Timer m_Timer;

		/// <summary>Adds a step for the next window of type <paramref name="formType"/> (the class name).</summary>
		public FormDriver On(string formType, Action<Form> act)
		{
			m_Steps.Enqueue(new KeyValuePair<string, Action<Form>>(formType, act));
			return this;
		}

		/// <summary>Answers the next message box with the button of that text.</summary>
		public FormDriver Answer(string button, string textPart = null)
		{
			return On("MessageBoxForm", f =>
			{
				if (textPart != null) Assert.Contains(textPart, Text(f));
				f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
			});
		}

		/// <summary>Runs the job; every step must have been taken and no window may stay open.</summary>
		public void Run(Action job)
		{
			ThreadExceptionEventHandler onError = (s, e) => Fail("exception: " + e.Exception);
			Application.ThreadException += onError;
			try
			{
				Arm();
				job();
			}
			finally
			{
				Application.ThreadException -= onError;
				m_Timer.Dispose();
			}
			Assert.True(m_Failure == null, m_Failure);
			Assert.True(m_Steps.Count == 0, "steps not taken, next: " + (m_Steps.Count > 0 ? m_Steps.Peek().Key : ""));
		}

		private void Arm()
		{
			System.Windows.Forms.Timer timer = m_Timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			DateTime deadline = DateTime.Now.AddSeconds(20);
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.DialogResult == DialogResult.None);
				if (m_Failure == null && m_Steps.Count > 0 && top != null && top.GetType().Name == m_Steps.Peek().Key)
				{
					// a new timer for the next step: this one does not tick again while the action's window is open
					timer.Dispose();
					Action<Form> act = m_Steps.Dequeue().Value;
					Arm();
					try { act(top); }
					catch (Exception e) { Fail("step on " + top.GetType().Name + ": " + e); }
				}
				else if (m_Failure != null || DateTime.Now > deadline)
				{
					if (m_Failure == null) Fail(m_Steps.Count > 0 ? "no " + m_Steps.Peek().Key + " window came; open: " + Open() : "window left open: " + Open());
					// the newest window first, under a new timer, as closing may open a prompt; a message box
					// is answered Yes, as a "lose the changes?" prompt would otherwise keep its window open
					timer.Dispose();
					Arm();
					Form last = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
					if (last != null && last.GetType().Name == "MessageBoxForm") last.DialogResult = DialogResult.Yes;
					else if (last != null) last.Close();
				}
			};
			timer.Start();
		}

		private void Fail(string why)
		{
			if (m_Failure == null) m_Failure = why;
		}

		private static string Open()
		{
			return string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + Text(f) + "'"));
		}

		/// <summary>The window's title and, for a message box, its message.</summary>
		private static string Text(Form f)
		{
			FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return f.Text + " " + (msg != null ? msg.GetValue(f) : "");
		}

		/// <summary>A control (or other field) of a form by its field name.</summary>
		public static T Field<T>(object form, string name)
		{
			FieldInfo fi = null;
			for (Type t = form.GetType(); fi == null && t != null; t = t.BaseType)
				fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return (T)fi.GetValue(form);
		}

		public static void Click(Form form, string button)
		{
			Field<Button>(form, button).PerformClick();
		}

		/// <summary>Calls a (private) method of <paramref name="target"/>.</summary>
		public static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		/// <summary>Raises a control's Click as a mouse click would (check boxes toggle, list boxes report it).</summary>
		public static void RaiseClick(Control c)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
		}
	}
}
