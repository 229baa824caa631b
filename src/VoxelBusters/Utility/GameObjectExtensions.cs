/*
 * Builds object hierarchies: the AddChild overloads parent an existing or new GameObject and reset
 * its local transform, and CreateGameObjectAtPath walks a slash-separated path, reusing objects
 * that exist and creating the rest. Every shorter AddChild form funnels into the five-argument
 * overload.
 */
using UnityEngine;

namespace VoxelBusters.Utility
{
	public static class GameObjectExtensions 
	{
		#region Methods
		
		public static GameObject AddChild(this GameObject _parentGO, string _childName)
		{
			GameObject _childGO	= new GameObject(_childName);
			
			// The short overloads use zero position, identity rotation and unit scale.
			return AddChild(_parentGO, _childGO, Vector3.zero, Quaternion.identity, Vector3.one);
		}
		
		public static GameObject AddChild(this GameObject _parentGO, string _childName, Vector3 _localPosition, Quaternion _localRotation, Vector3 _localScale)
		{
			GameObject _childGO						= new GameObject(_childName);

			return AddChild(_parentGO, _childGO, _localPosition, _localRotation, _localScale);
		}
		
		public static GameObject AddChild(this GameObject _parentGO, GameObject _childGO)
		{
			return AddChild(_parentGO, _childGO, Vector3.zero, Quaternion.identity, Vector3.one);
		}
		
		public static GameObject AddChild(this GameObject _parentGO, GameObject _childGO, Vector3 _localPosition, Quaternion _localRotation, Vector3 _localScale)
		{
			Transform _parentTransform	= _parentGO.transform;
			Transform _childTransform	= _childGO.transform;
			
			// The parent is set first so the local position, rotation and scale written next are
			// relative to the new parent.
			_childTransform.parent		= _parentTransform;
			_childTransform.localPosition	= _localPosition;
			_childTransform.localRotation	= _localRotation;
			_childTransform.localScale	= _localScale;
			
			return _childGO;
		}
		
		/// <summary>
		/// Returns null for a null object; otherwise defers to a Transform GetPath extension.
		/// </summary>
		public static string GetPath(this GameObject _gameObject)
		{
			if (_gameObject == null)
				return null;

			return _gameObject.transform.GetPath();
		}
		
		/// <summary>
		/// The component still runs; HideInInspector only keeps it out of the Inspector view.
		/// </summary>
		public static T AddInvisibleComponent <T> (this GameObject _gameObject) where T : MonoBehaviour
		{
			T	_newComponent			= _gameObject.AddComponent<T>();
			_newComponent.hideFlags		= HideFlags.HideInInspector;
			
			return _newComponent;
		}

		public static GameObject CreateGameObjectAtPath(string _path)
		{
			char[]	_trimChars			= new char[]{'/'};
			string _trimmedPath			= _path.Trim(_trimChars);		// Get rid of leading and trailing '/'.
			
			// For "/Root/A/B/" the trim gives "Root/A/B" and the split gives Root, A and B,
			// consumed in order by CreateGameObject through the shared _index.
			string[] _pathComponents	= _trimmedPath.Split(_trimChars);
			
			int _length					= _pathComponents.Length;
			int _index					= 0;
			
			return GameObjectExtensions.CreateGameObject(_pathComponents, ref _index, _length);		
		}
		#endregion
		
		#region Private Static Methods
		/// <summary>
		/// Recurses one path part per call, advancing _index by reference; once a part has no
		/// existing match, the loop below creates it and every later part without further lookups.
		/// </summary>
		private static GameObject CreateGameObject(string[] _pathComponents, ref int _index, int _count, Transform _parentTransform = null)
		{
			//	No components available to create gameObject. At least one should be provided
			if (0 == _count)
				return null;
			
			//	When gameObject already exists exit
			if (_index >= _count)
				return _parentTransform.gameObject;			
			
			//	First path corresponds to root, so find or create one
			if (0 == _index)
			{
				string	_rootComponent	= _pathComponents[0];
				
				// The leading slash limits the search to top-level objects, so a nested object
				// with the same name is not reused as root.
				GameObject _rootGameObject	= GameObject.Find("/" + _rootComponent);
				
				if(_rootGameObject == null)
				{
					//	Create as key doesn't exists
					_rootGameObject	= new GameObject(_rootComponent);
				}
				
				_index ++;
				return GameObjectExtensions.CreateGameObject(_pathComponents, ref _index, _count, _rootGameObject.transform);
			}
			
			//	VALIDATION		: Check for existance of game object for required path
			Transform _childTransform	= _parentTransform.FindChild(_pathComponents[_index]);
			
			if (null != _childTransform)
			{
				_index ++;
				return GameObjectExtensions.CreateGameObject(_pathComponents, ref _index, _count, _childTransform);
			}
			
			//	VALIDATION		: Perform remaining path heirarchy add
			GameObject _parentGameObject	= _parentTransform.gameObject;
			// Example: for Root/A/B with Root and A present, only B is created under A and B is
			// returned; if all three exist, the recursion returns the existing B.
			while(_index < _count)
			{
				string	_comp				= _pathComponents[_index++];
				
				_parentGameObject			= _parentGameObject.AddChild(_comp);
			}
			
			return _parentGameObject;
		}
		#endregion
	}
}
