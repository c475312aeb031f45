/*
 * Takes a photo with the phone's camera task, saves it to a newly named file and returns that
 * file's path. GEN_VideoLanceAppli creates a CaptureCamera, whose DoCapture shows the task and
 * returns once task_Completed has stored the result and signalled m_SignalCaptureTerminee. On
 * success the handler reads the JPEG's EXIF orientation and, when needed, rotates or mirrors the
 * pixels and re-encodes them into a new stream held in PhotoReelle. The caller then writes
 * PhotoReelle to disk and disposes the capture object whether or not the capture succeeded.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Microsoft.Phone.Tasks;
using System.Windows.Media.Imaging;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Interne.Util.Img;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Public.WL.Camera
{
	public static class APICamera
	{
		const Int32 viCaptureVideo = 1;
		const Int32 viCaptureImage = 2;
		public static WDChaine GEN_VideoLanceAppli(Int32 nTypeCapture = viCaptureVideo)
		{
			CaptureCamera Capture;
			PhotoResult resultat;
			string strPhoto;
			WDChaine returnValue;
			using(ContexteExecution.AutoNotifieFonctionWL notifieAPI = new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.VideoLanceAppli,false))
			{
				UtilCore.ThrowMethodeDansThreadUI(GARRIRO.MSG.WL.VideoLanceAppli);
				// Only the image capture type is accepted; any other value raises a fatal
				// parameter error before the camera is shown.
				if(nTypeCapture != viCaptureImage)
				{
					Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE,viCaptureVideo);
				}
				Capture = new CaptureCamera();
				try
				{
					resultat = Capture.DoCapture();
					// A null result or any TaskResult other than OK yields an empty string rather
					// than an error.
					if((resultat == null) || (resultat.TaskResult != TaskResult.OK))
					{
						returnValue = WDChaine.ChaineVide;
						return returnValue;
					}
					strPhoto = "";
					// Names are rebuilt from the current tick count and the original extension
					// until one is unused, e.g. ticks 123 and "a.jpg" give "\photo123.jpg" with a
					// backslash separator.
					do
					{
						strPhoto = System.IO.Path.DirectorySeparatorChar + "photo" + DateTime.Now.Ticks.ToString() + System.IO.Path.GetExtension(resultat.OriginalFileName);
					} while(DiskFile.s_bFichierExiste(strPhoto));
					// A re-encoded stream is left at its end by SaveJpeg, so it must be rewound or
					// nothing would be saved.
					Capture.PhotoReelle.Seek(0,System.IO.SeekOrigin.Begin);
					DiskFile.s_SauveFichierStream(strPhoto,Capture.PhotoReelle);
					returnValue = new WDChaine(strPhoto);
					return returnValue;
				}
				finally
				{
					if(Capture != null)
					{
						Capture.Dispose();
					}
				}
			}
		}
		class CaptureCamera:IDisposable
		{
			PhotoResult ResultCapture {get;set;}
			public Stream PhotoReelle {get;private set;}
			/// <summary>
			/// The handoff between DoCapture, which waits on it, and task_Completed, which signals
			/// it after filling ResultCapture and PhotoReelle.
			/// </summary>
			Signal m_SignalCaptureTerminee =new Signal(false,true);
			public CaptureCamera()
			{
				ResultCapture = null;
				PhotoReelle = null;
			}
			public void Dispose()
			{
				if(m_SignalCaptureTerminee != null)
				{
					m_SignalCaptureTerminee.Dispose();
				}
			}
			public PhotoResult DoCapture()
			{
				CameraCaptureTask cameraCaptureTask = new CameraCaptureTask();
				cameraCaptureTask.Completed += new EventHandler<PhotoResult>(task_Completed);
				cameraCaptureTask.Show();
				m_SignalCaptureTerminee.bAttend();
				
				return ResultCapture;
				
			}
			void task_Completed(Object sender,PhotoResult e)
			{
				ResultCapture = e;
				
				// Set for every outcome, so on a non-OK result PhotoReelle is the unrotated stream
				// from the task.
				PhotoReelle = e.ChosenPhoto;
				
				if (e.TaskResult == TaskResult.OK)
				{
					JpegInfo info = ExifReader.ReadJpeg(e.ChosenPhoto, e.OriginalFileName);
					// ExifReader has consumed part of the stream, so it is rewound before the
					// pixels are decoded.
					e.ChosenPhoto.Seek(0, System.IO.SeekOrigin.Begin);
					__GereOrientationEXIF(info.Orientation, e.ChosenPhoto);
				}
				m_SignalCaptureTerminee.bSignale();
			}
			void __GereOrientationEXIF(ExifOrientation orientation, Stream image)
			{
				Int32 nRotation = 0;
				bool bSymetrieAxeVertical = false;
				// Each EXIF case becomes a clockwise rotation plus an optional left-right mirror,
				// e.g. RightTop gives 90 without mirror and LeftTop gives 90 with mirror.
				switch (orientation)
				{
					case ExifOrientation.TopLeft:
						break;
					case ExifOrientation.TopRight:
						bSymetrieAxeVertical = true;
						break;
					case ExifOrientation.BottomRight:
						nRotation = 180;
						break;
					case ExifOrientation.BottomLeft:
						nRotation = 180;
						bSymetrieAxeVertical = true;
						break;
					case ExifOrientation.LeftTop:
						nRotation = 90;
						bSymetrieAxeVertical = true;
						break;
					case ExifOrientation.RightTop:
						nRotation = 90;
						break;
					case ExifOrientation.RightBottom:
						nRotation = 270;
						bSymetrieAxeVertical = true;
						break;
					case ExifOrientation.LeftBottom:
						nRotation = 270;
						break;
					default:
						nRotation = 0;
						break;
				}
				PhotoReelle = __ModifieStream(image, nRotation, bSymetrieAxeVertical);
			}
			Stream __ModifieStream(Stream stream, Int32 angle, bool bSymetrieAxeVertical)
			{
				stream.Position = 0;
				// With nothing to do the original stream is returned, rewound, without
				// re-encoding.
				if ((angle == 0) & !bSymetrieAxeVertical)
				{
					return stream;
				}
				// Angles must be non-negative multiples of 90; anything else throws
				// ArgumentException.
				if (((angle % 90) != 0) || (angle < 0))
				{
					throw new ArgumentException();
				}
				if (((angle % 360) == 0) && !bSymetrieAxeVertical)
				{
					return stream;
				}

				BitmapImage photoSrc = new BitmapImage();
				photoSrc.SetSource(stream);
				
				WriteableBitmap bmpSrc = new WriteableBitmap(photoSrc);
				WriteableBitmap bmpDest = null;
				
				// Quarter turns swap width and height; 180 keeps them.
				if ((angle % 180) == 0)
				{
					bmpDest = new WriteableBitmap(bmpSrc.PixelWidth, bmpSrc.PixelHeight);
				}
				else
				{
					bmpDest = new WriteableBitmap(bmpSrc.PixelHeight, bmpSrc.PixelWidth);
				}
				
				Int32 ncolonne = bmpSrc.PixelWidth;
				Int32 nligne = bmpSrc.PixelHeight;
				// Holds the destination width, which differs from the source width for 90 and 270.
				Int32 nSrcStride = bmpDest.PixelWidth;
				Int32[] tabPixelSrc = bmpSrc.Pixels;
				Int32[] tabPixelDest = bmpDest.Pixels;
				
				if ((angle % 360) != 0)
				{
					for (Int32 i = 0; i < ncolonne; i++)
					{
						for (Int32 j = 0; j < nligne; j++)
						{
							switch (angle % 360)
							{
								case 90:
									// Source column i, row j goes to destination column
									// nligne-j-1, row i; for a 4x3 source, pixel (0,0) lands at
									// index 2, the top-right of the 3-wide result.
									tabPixelDest[nligne - j - 1 + i * nSrcStride] = tabPixelSrc[i + j * ncolonne];
									break;
								case 180:
									// Width is unchanged at 180, so ncolonne serves as the
									// destination stride.
									tabPixelDest[ncolonne - i - 1 + (nligne - j - 1) * ncolonne] = tabPixelSrc[i + j * ncolonne];
									break;
								case 270:
									tabPixelDest[j + (ncolonne - i - 1) * nSrcStride] = tabPixelSrc[i + j * ncolonne];

									break;
								default:
									break;
							}
						}
					}
				}
				else
				{
					Array.Copy(tabPixelSrc, tabPixelDest, tabPixelSrc.Length);
				}
				if (bSymetrieAxeVertical)
				{
					Int32 nHauteurDest = bmpDest.PixelHeight;
					// Swaps column i with column width-i-1 in each row; an odd middle column stays
					// put.
					for (Int32 i = 0; i < (nSrcStride / 2); i++)
					{
						for (Int32 j = 0; j < nHauteurDest;j++ )
						{
							Int32 nTmp = tabPixelDest[i + j * nSrcStride];
							tabPixelDest[i + j * nSrcStride] = tabPixelDest[nSrcStride - i - 1 + j * nSrcStride];
							tabPixelDest[nSrcStride - i - 1 + j * nSrcStride] = nTmp;
						}
					}

				}
				MemoryStream msTmp = new MemoryStream();
				// Re-encodes at quality 100 into a new memory stream that replaces PhotoReelle.
				bmpDest.SaveJpeg(msTmp, bmpDest.PixelWidth, bmpDest.PixelHeight, 0, 100);
				
				return msTmp;
				
			}
			
		}
	}
}
