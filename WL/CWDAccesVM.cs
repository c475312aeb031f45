/*
 * Declares the native entry points of WP160VM.DLL and uses them to run calls from managed code
 * into the machine. Callers first queue argument objects in one parameter list through
 * ResetParamList, PrepareAddParams and AddParam. ExecuteDelegate then opens an operation with
 * AvantAppelDelegueDotNet and pushes each queued object onto the machine's stack by its runtime
 * type in _bEmpileParametre. It calls AppelDelegueDotNet, turns a zero result into a
 * System.Exception carrying the machine's error text, optionally reads a return value, and ends
 * the operation with ApresAppelDelegueDotNet. ExecuteDelegateEvents runs the same open, call and
 * end sequence with a fixed sender and event-arguments pair instead of the list, and the static
 * s_clAccesVM instance holds the list that ties the queueing calls to the execution.
 */
using System;

namespace WL
{
    /// <summary>
    /// Combines static P/Invoke declarations, which need no instance, with one piece of instance
    /// state, the parameter list; ExecuteDelegate and the list methods act on the instance they are
    /// called on, while the error helpers are static.
    /// </summary>
    class CWDAccesVM
    {
        /// <summary>
        /// Every DllImport below names this library. As a bare file name it is found through the
        /// platform's normal DLL search when an extern from it is first called, so a library that
        /// cannot be found surfaces as DllNotFoundException at that call, not when the class loads.
        /// </summary>
        private const string sNOM_VM = "WP160VM.DLL";

        /// <summary>
        /// All declarations here use CallingConvention.Winapi, the platform's default convention,
        /// which is stdcall on Windows, so the native exports have to follow that convention for
        /// the stack to stay balanced in a 32-bit process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ConvertitPileDotNet", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 ConvertitPileDotNet(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, Int32 nTypeWL);

        /// <summary>
        /// TabDotNet_GetTab and TabDotNet_GetInfo move between a CWDTableau description and an
        /// IntPtr array handle, the same handle type that every TabDotNet_* accessor below takes as
        /// pTableau.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetTab", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetTab(CWDDotNetOperationInfo clInfoOperationDotNet, CWDTableau clInfoTableau);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void TabDotNet_GetInfo(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, CWDTableau clInfoTableau);

        /// <summary>
        /// This is the only entry point here that takes no CWDDotNetOperationInfo. It receives a
        /// bare native address and an Int32, so nothing ties pAdresse to an operation and the
        /// caller must supply a valid native address.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "SetValeur_I4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void SetValeur_I4(IntPtr pAdresse, Int32 Valeur);

        /// <summary>
        /// Arrays on the stack travel as IntPtr, the same type the TabDotNet_* functions take as
        /// pTableau.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetARR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetARR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetARR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetARR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr pTableau);

        /// <summary>
        /// The getter returns Int32 while the setter takes bool. With default marshalling, a bool
        /// parameter crosses as a 4-byte Win32 BOOL, so the native side sees a 32-bit value in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetBOOL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_GetBOOL(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetBOOL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetBOOL(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, bool bValeur);

        /// <summary>
        /// Each TabDotNet Get/Set pair mirrors the PileDotNet pair of the same type. Instead of a
        /// stack slot nIndice, it addresses an element through the pTableau handle and the
        /// AccesTableauWL index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetBOOL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_GetBOOL(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetBOOL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetBOOL(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, bool bValeur);

        /// <summary>
        /// From UI1 through I4, the integer types cross at their own widths: byte, ushort, uint,
        /// sbyte, short and Int32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetUI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern byte PileDotNet_GetUI1(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetUI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetUI1(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, byte Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetUI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern byte TabDotNet_GetUI1(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetUI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetUI1(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, byte Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetUI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern ushort PileDotNet_GetUI2(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetUI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetUI2(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, ushort Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetUI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern ushort TabDotNet_GetUI2(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetUI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetUI2(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, ushort Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetUI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern uint PileDotNet_GetUI4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetUI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetUI4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, uint Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetUI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern uint TabDotNet_GetUI4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetUI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetUI4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, uint Valeur);

        /// <summary>
        /// UI8 crosses as IntPtr rather than ulong. IntPtr is pointer-sized, 8 bytes in a 64-bit
        /// process and 4 in a 32-bit one, so the width at this boundary follows the bitness of the
        /// process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetUI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetUI8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetUI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetUI8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetUI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetUI8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetUI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetUI8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern sbyte PileDotNet_GetI1(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetI1(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, sbyte Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern sbyte TabDotNet_GetI1(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetI1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetI1(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, sbyte Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern short PileDotNet_GetI2(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetI2(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, short Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern short TabDotNet_GetI2(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetI2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetI2(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, short Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_GetI4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetI4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, Int32 Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_GetI4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetI4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetI4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, Int32 Valeur);

        /// <summary>
        /// As with UI8, I8 values cross as IntPtr in both directions, with the same dependence on
        /// process bitness.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetI8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetI8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetI8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetI8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetI8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        /// <summary>
        /// Floating-point values cross as IntPtr rather than float, so values and results travel
        /// through integer-sized slots; R8 and DECIMAL below have the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetR4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetR4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetR4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetR4(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetR4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetR4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetR4", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetR4(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetR8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetR8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetR8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetR8(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetR8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetR8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetR8", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetR8(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        /// <summary>
        /// A decimal is 16 bytes, more than any IntPtr can hold, so the IntPtr exchanged here can
        /// only be a handle or address of the value, not the value itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetDECIMAL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetDECIMAL(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetDECIMAL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetDECIMAL(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetDECIMAL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetDECIMAL(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetDECIMAL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetDECIMAL(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);


        /// <summary>
        /// UIX is the pointer-sized type; _bEmpileParametre routes System.IntPtr values to the
        /// SetPile_UIX wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetUIX", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetUIX(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetUIX", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetUIX(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetUIX", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetUIX(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetUIX", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetUIX(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        /// <summary>
        /// Strings also cross as IntPtr, not as String, so no automatic string marshalling takes
        /// place. The error-text path in _sGetErrorMessageDelegueDotNet reads its IntPtr as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetSTR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetSTR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetSTR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetSTR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetSTR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetSTR(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetSTR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetSTR(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr Valeur);

        /// <summary>
        /// A character crosses as a 32-bit int in both directions, so every char value from 0 to
        /// 65535 fits without loss.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetCAR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern int PileDotNet_GetCAR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetCAR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetCAR(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, Int32 Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetCAR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_GetCAR(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetCAR", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetCAR(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, Int32 Valeur);

        /// <summary>
        /// The getter returns void and takes a CWDDateTime object, so the value has to come back
        /// through that object; the setter passes the object as the value. The CWDDuree functions
        /// below follow the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetDATETIME", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void PileDotNet_GetDATETIME(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, CWDDateTime clDateTime);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetDATETIME", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetDATETIME(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, CWDDateTime Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetDATETIME", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void TabDotNet_GetDATETIME(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, CWDDateTime clDateTime);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetDATETIME", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetDATETIME(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, CWDDateTime Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetDUREE", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void PileDotNet_GetDUREE(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, CWDDuree clDuree);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetDUREE", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetDUREE(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, CWDDuree Valeur);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetDUREE", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void TabDotNet_GetDUREE(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, CWDDuree clDuree);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetDUREE", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetDUREE(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, CWDDuree Valeur);

        /// <summary>
        /// .NET object references cross as IntPtr. ExecuteDelegateEvents places its sender and
        /// event arguments on slots 0 and 1 through the SetPile_OBJET_NET wrapper of this family.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_GetOBJET_NET", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr PileDotNet_GetOBJET_NET(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "PileDotNet_SetOBJET_NET", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 PileDotNet_SetOBJET_NET(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nIndice, IntPtr pInstance);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_GetOBJET_NET", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr TabDotNet_GetOBJET_NET(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "TabDotNet_SetOBJET_NET", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 TabDotNet_SetOBJET_NET(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr pTableau, Int32 AccesTableauWL, IntPtr pInstance);

        /// <summary>
        /// Each ErreurDotNet_* function returns void and takes the operation info first, so an
        /// error is recorded against a specific operation rather than reported back through a
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_TypeInconnu", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_TypeInconnu(CWDDotNetOperationInfo clInfoOperationDotNet, CWDDotNetClasseInfo clInfoClasse);

        /// <summary>
        /// This is the one ErreurDotNet_* entry that takes a managed String. With no CharSet given,
        /// the DllImport default marshals it as a null-terminated ANSI string, whereas the other
        /// error functions take names already as IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_TypeInconnu_Nom", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_TypeInconnu_Nom(CWDDotNetOperationInfo clInfoOperationDotNet, String sType);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_Allocation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_Allocation(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomType);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_InstancePasAlloue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_InstancePasAlloue(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomType);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_LectureMembrePropriete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_LectureMembrePropriete(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomType, IntPtr NomMembrePropriete);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_EcritureMembrePropriete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_EcritureMembrePropriete(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomType, IntPtr NomMembrePropriete);

        /// <summary>
        /// The exception text is a raw IntPtr, so the caller must supply native string memory that
        /// stays valid for the duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_Exception", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_Exception(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr TexteException);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_MethodeInconnue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_MethodeInconnue(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomType, CWDDotNetMethodeInfo clMethode);

        /// <summary>
        /// ConversionVersWL and ConversionDepuisWL take the same two values in opposite orders:
        /// .NET type name then nTypeWL, versus nTypeWL then .NET type name. Because one is IntPtr
        /// and the other Int32, the compiler rejects a call with the two swapped.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_ConversionVersWL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_ConversionVersWL(CWDDotNetOperationInfo clInfoOperationDotNet, IntPtr NomTypeDotNet, Int32 nTypeWL);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_ConversionDepuisWL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_ConversionDepuisWL(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nTypeWL, IntPtr NomTypeDotNet);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_AccesMembre", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_AccesMembre(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nMembre);

        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ErreurDotNet_AccesPropriete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ErreurDotNet_AccesPropriete(CWDDotNetOperationInfo clInfoOperationDotNet, Int32 nPropriete);


        /// <summary>
        /// Opens a delegate call. Given the object ID and the argument count, it returns the IntPtr
        /// that ExecuteDelegate and ExecuteDelegateEvents store in OperationDotNet before any
        /// argument is pushed. Unlike the other functions of this group, it takes no
        /// CWDDotNetOperationInfo, because the info is filled from its result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "AvantAppelDelegueDotNet", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr AvantAppelDelegueDotNet(IntPtr nObjectID, Int32 nNbParametre);

        /// <summary>
        /// Runs the call. The methods here pass the object ID as pObjet and the method ID as
        /// pProcedure, and they treat a zero result as failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "AppelDelegueDotNet", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern Int32 AppelDelegueDotNet(CWDDotNetOperationInfo clInfoOperation, IntPtr pObjet, IntPtr pProcedure);

        /// <summary>
        /// Returns the address of the failure text, which _sGetErrorMessageDelegueDotNet reads as a
        /// BSTR. The methods here call it only after AppelDelegueDotNet has returned zero and
        /// before ApresAppelDelegueDotNet.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "GetErreurAppelDelegueDotNet", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern IntPtr GetErreurAppelDelegueDotNet(CWDDotNetOperationInfo clInfoOperation, IntPtr nObjectID);

        /// <summary>
        /// Ends the call that AvantAppelDelegueDotNet began. ExecuteDelegate calls it once after a
        /// successful call and once, from a finally block, on the failure path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(sNOM_VM, EntryPoint = "ApresAppelDelegueDotNet", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        public static extern void ApresAppelDelegueDotNet(CWDDotNetOperationInfo clInfoOperation, IntPtr nObjectID);

        /// <summary>
        /// Holds the arguments queued for the next ExecuteDelegate; their count and order become
        /// stack slots 0 to n-1. ExecuteDelegate does not reset this list, so callers clear it
        /// themselves before queueing a new call.
        /// </summary>
        CWDParamList m_clVMParamList = new CWDParamList();

        /// <summary>
        /// Clears the queued arguments. Call it before each new argument sequence, because
        /// ExecuteDelegate does not clear the list.
        /// </summary>
        public void ResetParamList()
        {
            m_clVMParamList.Reset();
        }

        /// <summary>
        /// Forwards the expected argument count to the list ahead of the AddParam calls.
        /// </summary>
        public void PrepareAddParams(int nNbrParam)
        {
            m_clVMParamList.PrepareAddParams(nNbrParam);
        }

        /// <summary>
        /// Appends one argument. Its type is examined only later, when ExecuteDelegate pushes it.
        /// </summary>
        public void AddParam(Object o)
        {
            m_clVMParamList.AddParam(o);
        }

        /// <summary>
        /// ExecuteDelegate pushes GetParam(i) into slot i for each i below nGetParamNbr(), so the
        /// list's order decides which stack slot each argument lands in.
        /// </summary>
        public Object GetParam(int nIndice)
        {
            return m_clVMParamList.GetParam(nIndice);
        }

        /// <summary>
        /// The value at call time becomes three things: the NbParametre recorded in the operation
        /// info, the count passed to AvantAppelDelegueDotNet, and the bound of the push loop.
        /// </summary>
        public int nGetParamNbr()
        {
            return m_clVMParamList.nGetParamNbr();
        }

        /// <summary>
        /// Calls the machine for object nObjectID and method nMethodID with the queued arguments,
        /// and returns the result converted to clTypeRetour, or null when clTypeRetour is null. For
        /// example, with 5, "ab" and null queued, nNbrParam is 3 and slots 0, 1 and 2 go through
        /// SetPile_I4, SetPile_STR and SetPile_OBJET_NET. A failed call throws System.Exception
        /// with the machine's text instead of returning.
        /// </summary>
        public object ExecuteDelegate(IntPtr nObjectID, IntPtr nMethodID, System.Type clTypeRetour)
        {
            // The count is read once, so the value in the operation info, the value given to
            // AvantAppelDelegueDotNet and the loop bound all agree.
            int nNbrParam = this.nGetParamNbr();

            // NbParametre and OperationDotNet are set before the CWDDotNetOperation wrapper is
            // built over this info and before anything is pushed through it.
            CWDDotNetOperationInfo clInfoOperation = new CWDDotNetOperationInfo();
            clInfoOperation.NbParametre = nNbrParam;
            // AvantAppelDelegueDotNet must run before any push, because its result is stored as
            // OperationDotNet in the info passed to every later native call for this operation.
            clInfoOperation.OperationDotNet = AvantAppelDelegueDotNet(nObjectID, nNbrParam);

            CWDDotNetOperation clNetOperation = new CWDDotNetOperation(clInfoOperation);

            // Pushes go strictly in slot order from 0 to n-1. With no queued arguments the loop is
            // skipped, and the call runs with nothing pushed.
            for (int nInd = 0; nInd < nNbrParam; nInd++)
            {
                _bEmpileParametre(clNetOperation, nInd, GetParam(nInd));
            }

            // Every argument slot is filled by this point. A nonzero nRes skips the error branch
            // and continues to the return-value read.
            int nRes = AppelDelegueDotNet(clInfoOperation, nObjectID, nMethodID);

            // A zero result from AppelDelegueDotNet signals failure. The machine's error text is
            // turned into a System.Exception, which leaves this method once the operation is closed.
            if (nRes == 0)
            {
                try
                {
                    // Fetches the machine's error text for this operation and throws. The text is
                    // read before ApresAppelDelegueDotNet runs in the finally block.
                    _xThrowVMErrorDelegueDotNet(clInfoOperation, nObjectID);
                }
                finally
                {
                    // This runs even though _xThrowVMErrorDelegueDotNet always throws. The
                    // exception then skips the later ApresAppelDelegueDotNet call, so the
                    // operation is ended only once on this path.
                    ApresAppelDelegueDotNet(clInfoOperation, nObjectID);
                }
            }

            // Stays null when no return type is requested, so such a call returns null.
            object oRetour = null;

            if (clTypeRetour != null)
            {
                // Passes index -1, where parameter pushes use 0 to n-1, and converts into oRetour
                // according to clTypeRetour. This happens before ApresAppelDelegueDotNet ends the
                // operation.
                CWDDotNetType.bStackLevel2NetObject(-1, ref oRetour, clTypeRetour, clNetOperation);
            }

            // Ends the operation on the success path, after the return value has been read.
            ApresAppelDelegueDotNet(clInfoOperation, nObjectID);

            return oRetour;
        }

        /// <summary>
        /// Invokes a machine method as an event handler. The sender goes to slot 0 and the event
        /// arguments to slot 1 as .NET object references, no return value is read, and the queued
        /// parameter list is neither read nor changed. The native call and its error check sit
        /// inside the try, so ApresAppelDelegueDotNet runs whether the call succeeds, fails or
        /// throws.
        /// </summary>
        public void ExecuteDelegateEvents(IntPtr nObjectID, IntPtr nMethodID, System.Object src, System.EventArgs args) 
        {
            CWDDotNetOperationInfo clInfoOperation = new CWDDotNetOperationInfo();
            // The count is fixed at 2 to match the two pushes below, independent of the parameter
            // list.
            clInfoOperation.NbParametre = 2;
            clInfoOperation.OperationDotNet = AvantAppelDelegueDotNet(nObjectID, 2);

            CWDDotNetOperation clNetOperation = new CWDDotNetOperation(clInfoOperation);
            // Both values go through SetPile_OBJET_NET whatever their runtime type, without
            // _bEmpileParametre's type dispatch. A null src or args reaches SetPile_OBJET_NET just
            // as a null argument does there.
            clNetOperation.SetPile_OBJET_NET(0, src);
            clNetOperation.SetPile_OBJET_NET(1, args);

            try
            {
                // A zero nRes is turned into an exception while execution is still inside the try,
                // so the finally block below still ends the operation.
                int nRes = AppelDelegueDotNet(clInfoOperation, nObjectID, nMethodID);

                if (nRes == 0)
                {
                    _xThrowVMErrorDelegueDotNet(clInfoOperation, nObjectID);
                }
            }
            finally
            {
                // Ends the operation exactly once on every path out of the try, including the
                // exception thrown for a failed call.
                ApresAppelDelegueDotNet(clInfoOperation, nObjectID);
            }
        }

        /// <summary>
        /// Fetches the failure text of a delegate call from the machine and copies it into a
        /// managed string, reading the returned address as a BSTR, which is length-prefixed UTF-16.
        /// The methods here call it before ApresAppelDelegueDotNet.
        /// </summary>
        static public String _sGetErrorMessageDelegueDotNet(CWDDotNetOperationInfo clInfoOperation, IntPtr nObjectID)
        {
            IntPtr nAdresseMessage = GetErreurAppelDelegueDotNet(clInfoOperation, nObjectID);

            // PtrToStringBSTR takes the length from the prefix stored before the address rather
            // than scanning for a terminator, so embedded null characters survive the copy.
            return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(nAdresseMessage);
        }

        /// <summary>
        /// Never returns normally: it always throws a plain System.Exception whose Message is the
        /// machine's text, so callers put their cleanup in a finally block around it.
        /// </summary>
        static public void _xThrowVMErrorDelegueDotNet(CWDDotNetOperationInfo clInfoOperation, IntPtr nObjectID)
        {
            String sErreur = _sGetErrorMessageDelegueDotNet(clInfoOperation, nObjectID);
            throw new System.Exception(sErreur);
        }

        /// <summary>
        /// Pushes one caller value onto the machine's stack at slot nIndice, choosing the stack
        /// setter from the value's runtime type. Matching uses Type.Equals, so only the exact type
        /// counts: an enum, a subclass or any other type falls through to SetPile_OBJET_NET and is
        /// passed as a .NET object reference. A null oVal is pushed as a null .NET object
        /// reference. The bool result comes from the setter, and ExecuteDelegate
        /// ignores it.
        /// </summary>
        protected bool _bEmpileParametre(CWDDotNetOperation clNetOperation, Int32 nIndice, object oVal)
        {
            if (oVal == null)
            {
                return clNetOperation.SetPile_OBJET_NET(nIndice, oVal);
            }
            // GetType gives the runtime type of the boxed value, so an int held in an object
            // variable still matches typeof(int).
            System.Type typeAppelant = oVal.GetType();

            //  a priori, on prend les types les plus courants
            if (typeAppelant.Equals(typeof(bool)))
            {
                return clNetOperation.SetPile_BOOL(nIndice, (bool)oVal);
            }
            if (typeAppelant.Equals(typeof(byte)))
            {
                return clNetOperation.SetPile_UI1(nIndice, (byte)oVal);
            }
            if (typeAppelant.Equals(typeof(System.UInt16)))
            {
                return clNetOperation.SetPile_UI2(nIndice, (UInt16)oVal);
            }
            if (typeAppelant.Equals(typeof(System.UInt32)))
            {
                return clNetOperation.SetPile_UI4(nIndice, (UInt32)oVal);
            }
            if (typeAppelant.Equals(typeof(System.UInt64)))
            {
                return clNetOperation.SetPile_UI8(nIndice, (UInt64)oVal);
            }
            if (typeAppelant.Equals(typeof(sbyte)))
            {
                return clNetOperation.SetPile_I1(nIndice, (sbyte)oVal);
            }
            if (typeAppelant.Equals(typeof(short)))
            {
                return clNetOperation.SetPile_I2(nIndice, (short)oVal);
            }
            if (typeAppelant.Equals(typeof(int)))
            {
                return clNetOperation.SetPile_I4(nIndice, (int)oVal);
            }
            if (typeAppelant.Equals(typeof(long)))
            {
                return clNetOperation.SetPile_I8(nIndice, (long)oVal);
            }
            // float and double stay distinct with no widening: 1.5f goes to SetPile_R4 and 1.5
            // goes to SetPile_R8.
            if (typeAppelant.Equals(typeof(float)))
            {
                return clNetOperation.SetPile_R4(nIndice, (float)oVal);
            }
            if (typeAppelant.Equals(typeof(double)))
            {
                return clNetOperation.SetPile_R8(nIndice, (double)oVal);
            }
            if (typeAppelant.Equals(typeof(decimal)))
            {
                return clNetOperation.SetPile_DECIMAL(nIndice, (decimal)oVal);
            }
            // IntPtr is matched as the pointer-sized UIX type. UIntPtr is not listed, so it falls
            // through to the object path.
            if (typeAppelant.Equals(typeof(System.IntPtr)))
            {
                return clNetOperation.SetPile_UIX(nIndice, (System.IntPtr)oVal);
            }
            if (typeAppelant.Equals(typeof(string)))
            {
                return clNetOperation.SetPile_STR(nIndice, (string)oVal);
            }
            // char and string are separate cases, so 'a' and "a" land in different setters.
            if (typeAppelant.Equals(typeof(char)))
            {
                return clNetOperation.SetPile_CAR(nIndice, (char)oVal);
            }
            // DateTime and TimeSpan are matched exactly, so a DateTimeOffset falls through to the
            // object path.
            if (typeAppelant.Equals(typeof(System.DateTime)))
            {
                return clNetOperation.SetPile_DATETIME(nIndice, (System.DateTime)oVal);
            }
            if (typeAppelant.Equals(typeof(System.TimeSpan)))
            {
                return clNetOperation.SetPile_DUREE(nIndice, (System.TimeSpan)oVal);
            }
            else
            {
                return clNetOperation.SetPile_OBJET_NET(nIndice, oVal);
            }
        }

        /// <summary>
        /// A single instance is created when the type initializes. Everything that reaches the
        /// machine through it shares its parameter list, so a reset, fill and execute sequence on
        /// it must not interleave with another such sequence.
        /// </summary>
        static public CWDAccesVM s_clAccesVM = new CWDAccesVM();

    }
}
