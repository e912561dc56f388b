/*
 * Shows a small topmost window with a fixed message, centered on screen, and closes it on its own.
 * The constructor builds the label and a three-second timer. The Shown event starts the timer, so
 * the delay counts from when the window appears rather than from construction. The first tick
 * stops the timer and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoFrenquency
{
	/// <summary>
	/// Small window shown before the player starts; it closes itself after a few seconds so that
	/// playback goes on.
	/// </summary>
	public class PopupForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Timer closeTimer;

		public PopupForm()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.closeTimer = new System.Windows.Forms.Timer();
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.messageLabel.Text = "AutoFrequency : la vidéo va démarrer...";
			// The interval is in milliseconds, so 3000 gives the three-second delay.
			this.closeTimer.Interval = 3000;
			this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
			this.ClientSize = new System.Drawing.Size(300, 80);
			this.Controls.Add(this.messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PopupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AutoFrequency";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.PopupForm_Shown);
		}

		private void PopupForm_Shown(object sender, System.EventArgs e)
		{
			closeTimer.Start();
		}

		private void closeTimer_Tick(object sender, System.EventArgs e)
		{
			closeTimer.Stop();
			Close();
		}
	}
}
