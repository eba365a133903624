/*
 * The peer-member table that the binding generator emits into a binding assembly: a
 * Java.Interop.JniPeerMembers keyed by the JNI class name and the managed peer type.
 */
using System;

internal sealed class XAPeerMembers : global::Java.Interop.JniPeerMembers {

	public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
		: base (jniPeerTypeName, managedPeerType)
	{
	}
}
