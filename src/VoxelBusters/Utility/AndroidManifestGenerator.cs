/*
 * Nests Feature, a name with a required flag; its setters are private, so values are fixed at
 * construction.
 */
using UnityEngine;

namespace VoxelBusters.Utility
{
	public class AndroidManifestGenerator
	{	
		#region Used Types
		
		public struct Feature 
		{
			public Feature(string _name, bool _required) : this()
			{
				Name		= _name;
				Required	= _required;
			}
			
			public string Name { get; private set;	}
			
			public bool Required { get; private set;	}
		}

		#endregion		
	}
}
