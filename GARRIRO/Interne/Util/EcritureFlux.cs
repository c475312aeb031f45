/*
 * Copies a byte array or the whole of a source stream into the wrapped stream, and returns only
 * when the copy has ended. Off the UI thread it uses the Begin/End asynchronous calls and waits on
 * a signal that the callback sets, both on success and on failure. An exception caught in a
 * callback is kept in a field and rethrown by the waiting caller as an IOException. On the UI
 * thread it uses plain synchronous Write and Read.
 */
using System;
using System.IO;
using System.Net.Sockets;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Util
{
	public class EcritureFlux
	{
		private Stream m_Stream;
		private byte[] m_BufferTemp = new byte[BUFFER_SIZE];
		private static readonly int BUFFER_SIZE = 4096;
		
		private Signal m_SignalFinEcriture;
		private Signal m_SignalFinLecture;
		private Exception m_ErreurAsync;
		
		public EcritureFlux(Stream stream) {
			this.m_Stream = stream;
		}
		
		public void EcritTout(Byte[] donnees) {
			if(!UtilCore.bDansThreadUI()) {
				m_ErreurAsync = null;
				// A new signal is made for each call; the callback sets it to release the wait
				// below.
				m_SignalFinEcriture = new Signal(false, true);
				using(m_SignalFinEcriture) {
					m_Stream.BeginWrite(donnees, 0, donnees.Length, __WriteCallBack, null);
					m_SignalFinEcriture.bAttend(); //Attend la fin de l'écriture
				}//using
				m_SignalFinEcriture = null;
				// The error caught on the callback's thread surfaces here on the caller's thread,
				// with the original kept as inner exception.
				if(m_ErreurAsync != null)
					throw new IOException(m_ErreurAsync.Message, m_ErreurAsync);
			}
			else
				m_Stream.Write(donnees, 0, donnees.Length);
		}//EcritTout

		///<summary>
		///	CallBack utilisé pour "l'écriture asynchrone" quand on est pas dans le thread d'UI.
		///</summary>
		private void __WriteCallBack(IAsyncResult asyncResult) {
			try {
				m_Stream.EndWrite(asyncResult);
				m_SignalFinEcriture.bSignale(); //Libère l'EcritTout
			}
			catch(Exception e) {
				m_ErreurAsync = e;
				m_SignalFinEcriture.bSignale(); //Libère l'EcritTout
			}
		}//__WriteCallBack
		
		public void EcritTout(Stream donnees) {
			int nNbLu;
			if(!UtilCore.bDansThreadUI()) {
				m_ErreurAsync = null;
				m_SignalFinLecture = new Signal(false, true);
				using(m_SignalFinLecture) {
					// The source stream travels as the async state, so each callback can read from
					// it and start the next read.
					donnees.BeginRead(m_BufferTemp, 0, BUFFER_SIZE, __ReadStreamCallBack, donnees);
					m_SignalFinLecture.bAttend();
				}
				m_SignalFinLecture = null;
				if(m_ErreurAsync != null)
					throw new IOException(m_ErreurAsync.Message, m_ErreurAsync);
			}
			else {
				// For a 10000-byte source this reads 4096, 4096 and 1808 bytes, then 0 ends the
				// loop.
				nNbLu = donnees.Read(m_BufferTemp, 0, BUFFER_SIZE);
				while(nNbLu > 0) {
					m_Stream.Write(m_BufferTemp, 0, nNbLu);
					nNbLu = donnees.Read(m_BufferTemp, 0, BUFFER_SIZE);
				}
			}
		}//EcritTout
		
		private void __ReadStreamCallBack(IAsyncResult asyncResult) {
			try {
				Stream donnees = asyncResult.AsyncState as Stream;
				int nNbLu = donnees.EndRead(asyncResult);
				// Each chunk is written synchronously before the next read starts; a read of 0
				// bytes marks the end of the source and is the only success path that releases the
				// caller.
				if(nNbLu > 0) {
					m_Stream.Write(m_BufferTemp, 0, nNbLu);
					//On repart en lecture
					donnees.BeginRead(m_BufferTemp, 0, BUFFER_SIZE, __ReadStreamCallBack, donnees);
				}
				else {
					//FIN de l'écriture du flux
					m_SignalFinLecture.bSignale();
				}
			}
			catch(Exception e) {
				m_ErreurAsync = e;
				m_SignalFinLecture.bSignale();
			}
		}//__ReadStreamCallBack
		
	}//class EcritureFlux
}//namespace GARRIRO.Interne.Util
