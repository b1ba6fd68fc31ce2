/*
 * Declares the native SDK entry points, called through P/Invoke from the library named by
 * DLL_SDK_NAME. Every entry uses the stdcall convention and captures the last error.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class PC4399SDK{
	private const string    DLL_SDK_NAME    = "PC4399SDK";
	
	[DllImport(DLL_SDK_NAME, CallingConvention = CallingConvention.StdCall,SetLastError = true,CharSet = CharSet.Auto)]
	public static extern int InitZzMGSDK(string appKey);

	[DllImport(DLL_SDK_NAME, CallingConvention = CallingConvention.StdCall,SetLastError = true,CharSet = CharSet.Auto)]
	public static extern void SetGameProcessId(uint dwGameProcessId);

	/// <summary>
	/// Native code holds on to this delegate, so the caller must keep a reference to it for as long
	/// as a callback may arrive.
	/// </summary>
	[DllImport(DLL_SDK_NAME, CallingConvention = CallingConvention.StdCall,SetLastError = true,CharSet = CharSet.Auto)]
	public static extern void DoMGLogin(MGLoginCallback callback);

	/// <summary>
	/// Bound to the DoMGPay export; payInfo is passed by reference.
	/// </summary>
	[DllImport(DLL_SDK_NAME, EntryPoint = "DoMGPay", CallingConvention = CallingConvention.StdCall,SetLastError = true,CharSet = CharSet.Unicode)]
	public static extern void DoPay(ref MGPayInfo payInfo,PayResultCallBack callback);
	
	[DllImport(DLL_SDK_NAME, CallingConvention = CallingConvention.StdCall,SetLastError = true,CharSet = CharSet.Auto)]
	public static extern string GetMGVersion();
}
