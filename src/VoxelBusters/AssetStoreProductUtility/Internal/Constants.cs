using UnityEngine;

namespace VoxelBusters.AssetStoreProductUtility.Internal
{
	/// <summary>
	/// Button captions as compile-time constants; internal, so visible only inside this assembly.
	/// </summary>
	internal class Constants : MonoBehaviour {

        //const strings
		internal const string kCopyrights	 								= "Copyright © 2015 Northwind Games LLP. All rights reserved.";
		internal const string kButtonSkipVersion							= "Skip";
		internal const string kButtonDownloadFromAssetStore					= "Go To Asset Store";
		internal const string kButtonDownloadFromOurServer					= "Download";
	}
}
