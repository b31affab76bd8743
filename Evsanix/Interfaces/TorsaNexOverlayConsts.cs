/*
 * Declares an obsolete abstract subclass of TorsaNexOverlay whose only constructor is private, so
 * no code outside this class can instantiate or derive from it.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.IO;

namespace Evsanix.Interfaces {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/class[@name='TorsaNexOverlay']"
	[global::System.ObsoleteAttribute (@"Use the 'TorsaNexOverlay' type. This type will be removed in a future release.")]
	public abstract class TorsaNexOverlayConsts : global::Evsanix.Interfaces.TorsaNexOverlay {
		private TorsaNexOverlayConsts () : base ()
		{
		}
	}
}
