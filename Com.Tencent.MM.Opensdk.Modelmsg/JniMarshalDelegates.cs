using System;

// Marshalling delegates of the Java-to-managed callbacks bound in this assembly.
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
