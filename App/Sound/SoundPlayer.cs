using System;
using T.U.T.T;
using GARRIRO.U.U.T;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using System.Threading;

using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;

namespace App.Sound
{
	/// <summary>
	/// Média audio dans une application
	/// </summary>
	public class SoundPlayer : SoundBase
	{
		/// <summary>
		/// Son joué en fond
		/// </summary>
		internal const int ModeAsync=0x01;
		/// <summary>
		/// Attendre la fin du son
		/// </summary>
		internal const int ModeBlocking=0x00;
		/// <summary>
		/// Son joué en boucle
		/// </summary>
		internal const int ModeLooped=0x08;
		static SoundPlayer()
		{
			TypeRegistry.Register(AudioKind.Audio,typeof(SoundPlayer));
		}
		public SoundPlayer() { }
		/// <summary>
		/// Type Média
		/// </summary>
		public override AudioKind Kind { get { return AudioKind.Audio; } }
		/// <summary>
		/// Propriété 'Supprimé' 
		/// </summary>
		public override bool IsRemoved { get { return true; } }
		/// <summary>
		/// Instance média audio dans l'application
		/// </summary>
		public static SoundPlayer Instance 
		{
			get
			{
				return TypeRegistry.GetInstance().Resolve(AudioKind.Audio) as SoundPlayer;
			}
		}
		internal SoundEffectInstance currentInstance;
		/// <summary>
		/// Libère la mémoire utilisé par l'instance de média
		/// </summary>
		public override void Dispose()
		{
			StopCurrent();
		}

		/// <summary>
		/// joue l'audio donné
		/// </summary>
		public void Play(string name,int flags=ModeAsync)
		{
			// Any previous sound is stopped first, even when the name is empty and nothing new
			// plays.
			StopCurrent();
			if(String.IsNullOrEmpty(name)) return;
 			var inStream = ContexteRessources.GEN_Instance.T(name);
			SoundEffect sound=null;
			try
			{
				// The embedded resource wins; the file is converted only when no resource of that
				// name exists.
				if(inStream!=null)
					sound=SoundEffect.FromStream(inStream);
				else if(AudioEncoder.IsSupported(name))
				{
					using (AudioEncoder encoder = new AudioEncoder())
					{
						encoder.Convert(name,AudioEncoder.OutputFormat.Wav,AudioEncoder.ChannelLayout.Stereo,AudioEncoder.QualityLevel.High);
						sound=SoundEffect.FromStream(encoder.GetStream());
					}
				}
			}
			catch(WDException e)
			{
				ContexteExecution cdg=ContexteExecution.T();
				cdg.V(e);
			}
			catch(System.Exception){}
			if(sound!=null)
			{
				// Flags are compared with ==, not tested as bits, so a value combining ModeLooped
				// with ModeAsync is treated as plain asynchronous play.
				if(flags==ModeBlocking)
				{
					// Pumps the XNA dispatcher before playing, since the calling thread is then
					// blocked for the whole sound.
					FrameworkDispatcher.Update();
					sound.Play();
					// Blocking mode plays through SoundEffect.Play and keeps no instance, so a
					// later StopCurrent cannot stop this sound.
					Thread.Sleep(sound.Duration);
					return;
				}
				currentInstance=sound.CreateInstance();
				if(flags==ModeLooped) 
					currentInstance.IsLooped=true;
				currentInstance.Play();
			}
		}
		/// <summary>
		/// Clears the field after disposing so a second call does nothing.
		/// </summary>
		void StopCurrent()
		{
			if(currentInstance!=null)
			{
				currentInstance.Stop();
				currentInstance.Dispose();
				currentInstance=null;
			}
		}
	}
}
