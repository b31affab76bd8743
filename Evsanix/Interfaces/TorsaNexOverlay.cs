/*
 * Abstract managed peer of an existing Java class; its only constructor is internal, so only types
 * in this assembly can derive from it.
 */
using System;
using Android.Runtime;

namespace Evsanix.Interfaces {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.bridetor.torsanex.interfaces']/class[@name='TorsaNexOverlay']"
	[global::Android.Runtime.Register ("com/bridetor/torsanex/interfaces/TorsaNexOverlay", DoNotGenerateAcw=true)]
	public abstract class TorsaNexOverlay : Java.Lang.Object {

		internal TorsaNexOverlay ()
		{
		}
	}
}
