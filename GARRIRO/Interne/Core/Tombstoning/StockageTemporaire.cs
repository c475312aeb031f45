/*
 * Keeps values under a string token in the current PhoneApplicationService state dictionary,
 * overwriting an existing token or adding a new one; nothing is saved explicitly, and Restore
 * gives default(T) when the token is missing.
 */
using System.Collections.Generic;
using Microsoft.Phone.Shell;

#pragma warning disable 1591

namespace GARRIRO.Interne.Core.Tombstoning
{
	public class StockageTemporaire : IStockage
	{
		public bool Backup(string token, object value)
		{
			if (value == null)
			{
				// Null values are refused and the call reports false without touching the state.
				return false;
			}
			
			IDictionary<string, object> oCurrentState = PhoneApplicationService.Current.State;
			if (oCurrentState.ContainsKey(token))
			{
				oCurrentState[token] = value;
			}
			else
			{
				oCurrentState.Add(token, value);
			}
			return true;
		}

		public T Restore<T>(string token)
		{
			IDictionary<string, object> oCurrentState = PhoneApplicationService.Current.State;
			if (!oCurrentState.ContainsKey(token))
			{
				return default(T);
			}
			
			// The cast throws InvalidCastException when the stored object is not a T.
			return (T)oCurrentState[token];
		}
	}
}
