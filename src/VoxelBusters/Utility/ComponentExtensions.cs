/*
 * Extension helpers for fetching or adding a component without duplicating it and for listing
 * child components with or without those on the starting object.
 */
using UnityEngine;
using System.Collections.Generic;

namespace VoxelBusters.Utility
{
	public static class ComponentExtensions 
	{
		#region Methods
		
		/// <summary>
		/// Adds T only when GetComponent finds none, so repeated calls return the same component.
		/// </summary>
		public static T AddComponentIfDoesntExist<T>(this GameObject _gameObject) where T : Component 
		{
			T	_component	= _gameObject.GetComponent<T>();
			
			if(_component == null)
				_component	= _gameObject.AddComponent<T>();
			
			return _component;
		}
		
		public static T[] GetComponentsInChildren<T>(this Component _component, bool _includeParent, bool _includeInactive) where T : Component
		{
			// get components
			T[] componentsInChildren	= _component.GetComponentsInChildren<T>(_includeInactive);
			
			// should include parent component
			if (_includeParent)
			{
				return componentsInChildren;
			}
			
			// create a component list that shouldn't contain parent component
			List<T>	_componentList	= new List<T>();
			foreach (T _childComponent in componentsInChildren) 
			{
				// Compares transforms, so every T on the same GameObject as _component is dropped,
				// not only _component itself.
				if(_childComponent.transform != _component.transform)
				{
					_componentList.Add(_childComponent);
				}
			}
			
			return _componentList.ToArray();
		}
		#endregion
	}
}
