/*
 * Maps native handles to status-bar items and back with two dictionaries kept in step, so each
 * handle pairs with one item and each item with one handle. Every change goes through TryAdd, the
 * Try-remove methods or Clear, which update both sides together. IntPtr.Zero and null are never
 * stored and are treated as absent.
 */
using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.StatusBar
{
	internal class StatusBarBiDictionary
	{
		private IDictionary<IntPtr, StatusBarItem> _dictKey;
		private IDictionary<StatusBarItem, IntPtr> _dictValue;

		public StatusBarBiDictionary()
		{
			_dictKey = new Dictionary<IntPtr, StatusBarItem>();
			_dictValue = new Dictionary<StatusBarItem, IntPtr>();
		}

		/// <summary>
		/// Throws KeyNotFoundException for an unknown handle, unlike TryGetValue.
		/// </summary>
		public StatusBarItem this[IntPtr key]
		{
			get { return _dictKey[key]; }
		}

		public IntPtr this[StatusBarItem value]
		{
			get { return _dictValue[value]; }
		}

		public bool IsSynced
		{
			get { return ( this.Count == _dictValue.Count ); }
		}

		public int Count
		{
			get { return _dictKey.Count; }
		}

		public bool ContainsKey( IntPtr key )
		{
			if( key == IntPtr.Zero )
			{
				return false;
			}

			return _dictKey.ContainsKey(key);
		}

		public bool ContainsValue( StatusBarItem value )
		{
			if( value == null )
			{
				return false;
			}

			return _dictValue.ContainsKey(value);
		}

		public bool TryAdd( IntPtr key, StatusBarItem value )
		{
			if( key == IntPtr.Zero || value == null )
			{
				return false;
			}

			// Rejecting a pair when either side already exists keeps the map one-to-one. Adding
			// only one side would leave the counts unequal.
			if( _dictKey.ContainsKey(key) || _dictValue.ContainsKey(value) )
			{
				return false;
			}

			_dictKey.Add(key, value);
			_dictValue.Add(value, key);

			return true;
		}

		public bool TryRemoveKey( IntPtr key )
		{
			if( key == IntPtr.Zero )
			{
				return false;
			}

			StatusBarItem value;
			if( _dictKey.TryGetValue(key, out value) == false || _dictKey.Remove(key) == false )
			{
				return false;
			}

			_dictValue.Remove(value);
			return true;
		}

		public bool TryRemoveValue( StatusBarItem value )
		{
			if( value == null )
			{
				return false;
			}

			IntPtr key;
			if( _dictValue.TryGetValue(value, out key) == false || _dictValue.Remove(value) == false )
			{
				return false;
			}

			_dictKey.Remove(key);
			return true;
		}

		/// <summary>
		/// Leaves value null on a miss, as Dictionary.TryGetValue does, so callers test the result
		/// for null. TryGetKey likewise yields IntPtr.Zero on a miss, which cannot be confused with
		/// a stored key because Zero is never added.
		/// </summary>
		public void TryGetValue( IntPtr key, out StatusBarItem value )
		{
			if( key == IntPtr.Zero )
			{
				value = null;
				return;
			}

			_dictKey.TryGetValue(key, out value);
		}

		public void TryGetKey( StatusBarItem value, out IntPtr key )
		{
			if( value == null )
			{
				key = IntPtr.Zero;
				return;
			}

			_dictValue.TryGetValue(value, out key);
		}

		public void Clear()
		{
			_dictKey.Clear();
			_dictValue.Clear();
		}
	}
}
