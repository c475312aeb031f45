// Stand-in for the phone platform: Microsoft.Phone.Tasks.CameraCaptureTask (the photo taken is the file named by GARRIRO_CAMERA_PHOTO).
using System;
using System.IO;
using System.Windows;

namespace Microsoft.Phone.Tasks
{
	public enum TaskResult { None, OK, Cancel }

	public class PhotoResult : EventArgs
	{
		public TaskResult TaskResult { get; internal set; }
		public Stream ChosenPhoto { get; internal set; }
		public string OriginalFileName { get; internal set; }
	}

	/// <summary>
	/// No camera here: the photo is the file that the environment variable GARRIRO_CAMERA_PHOTO names; with none set, the
	/// user cancels. Completed is raised on the UI thread, as when the camera application returns.
	/// </summary>
	public sealed class CameraCaptureTask
	{
		public const string VariablePhoto = "GARRIRO_CAMERA_PHOTO";

		public event EventHandler<PhotoResult> Completed;

		public void Show()
		{
			PhotoResult resultat = new PhotoResult { TaskResult = TaskResult.Cancel };
			string sFichier = Environment.GetEnvironmentVariable(VariablePhoto);
			if (!string.IsNullOrEmpty(sFichier))
			{
				resultat.TaskResult = TaskResult.OK;
				resultat.ChosenPhoto = new MemoryStream(File.ReadAllBytes(sFichier));
				resultat.OriginalFileName = Path.GetFullPath(sFichier);
			}
			Deployment.s_Dispatcher.Poste(() =>
			{
				if (Completed != null)
					Completed(this, resultat);
			});
		}
	}
}
