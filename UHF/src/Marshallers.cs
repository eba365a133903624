/*
 * Declares delegate types whose parameter lists match native callbacks from Java, so every
 * callback receives the JNI environment and class handles before its own arguments.
 */
using System;

/// <summary>
/// Object references cross the boundary as raw IntPtr handles in both directions, so a method bound
/// here receives and returns handles rather than managed objects.
/// </summary>
internal unsafe delegate IntPtr _JniMarshal_PPIIIL_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3);
internal unsafe delegate int _JniMarshal_PPIII_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
internal unsafe delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
internal unsafe delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
internal unsafe delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal unsafe delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Arguments bind by position (a handle, three integers, then a handle), so a bound method must
/// declare them in exactly this order.
/// </summary>
internal unsafe delegate bool _JniMarshal_PPLIIIL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4);
internal unsafe delegate bool _JniMarshal_PPLII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// The result is a signed byte, limited to the range -128 to 127.
/// </summary>
internal unsafe delegate sbyte _JniMarshal_PPL_B (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal unsafe delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal unsafe delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal unsafe delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal unsafe delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Takes no arguments beyond the two handles and returns only a flag.
/// </summary>
internal unsafe delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
