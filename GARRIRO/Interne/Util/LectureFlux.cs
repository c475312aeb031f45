/*
 * Reads the wrapped stream to its end and appends every byte to a WDBuffer. Off the UI thread,
 * chained BeginRead callbacks each append a chunk of up to 1024 bytes and start the next read
 * while the caller waits on a signal. On the UI thread a synchronous loop does the same. A
 * callback error is kept and rethrown to the caller as an IOException.
 */
using System;
using System.IO;
using System.Net.Sockets;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Util
{
	public class LectureFlux
	{
		private Stream m_Stream;
		private byte[] m_BufferTemp = new byte[BUFFER_SIZE];
		private static int BUFFER_SIZE = 1024;
		
		private Signal m_SignalFinLecture;
		private Exception m_ErreurAsync;
		
		public LectureFlux(Stream stream) {
			m_Stream = stream;
		}
		
		public void LitTout(WDBuffer BufferSortie) {
			if(!UtilCore.bDansThreadUI()) {
				m_ErreurAsync = null;
				m_SignalFinLecture = new Signal(false, true);
				using(m_SignalFinLecture) {
					// The output buffer travels as the async state so each callback can append to
					// it.
					m_Stream.BeginRead(m_BufferTemp, 0, BUFFER_SIZE, __ReadCallBack, BufferSortie);
					m_SignalFinLecture.bAttend(); //Attend la fin de la lecture
				}//using
				m_SignalFinLecture = null;
				if(m_ErreurAsync != null)
					throw new IOException(m_ErreurAsync.Message, m_ErreurAsync);
			}
			else {
				int nNb = 0;
				int nNbLu = m_Stream.Read(m_BufferTemp, 0, BUFFER_SIZE);
				while(nNbLu > 0) {
					// The count is passed with the reused buffer because a short read leaves bytes
					// of an earlier chunk in its tail.
					BufferSortie.Ajoute(ref m_BufferTemp, nNbLu);
					nNb += nNbLu;
					nNbLu = m_Stream.Read(m_BufferTemp, 0, BUFFER_SIZE);
				}
			}
		}//LitTout
		
		private void __ReadCallBack(IAsyncResult asyncResult) {
			try {
				int nNbLu = m_Stream.EndRead(asyncResult);
				if(nNbLu > 0) {
					WDBuffer res = asyncResult.AsyncState as WDBuffer;
					res.Ajoute(ref m_BufferTemp, nNbLu);
					//On repart en lecture
					m_Stream.BeginRead(m_BufferTemp, 0, BUFFER_SIZE, __ReadCallBack, res);
				}
				else {
					//FIN de la récupération du résultat
					m_Stream.Close();
					// Only this asynchronous path closes the source stream at its end; the
					// synchronous loop leaves it open.
					m_SignalFinLecture.bSignale(); //Libère l'LitTout
				}
			}
			catch(Exception e) {
				m_ErreurAsync = e;
				m_SignalFinLecture.bSignale(); //Libère l'LitTout
			}
		}//__ReadCallBack
		
	}//class LectureFlux
}//namespace GARRIRO.Interne.Util
