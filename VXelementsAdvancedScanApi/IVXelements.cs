/*
 * Extends the base VXelements API interface with one read-only property exposing the advanced scan
 * interface.
 */
using System.Reflection;
using VXelementsAdvancedScanApi.VXscan;

namespace VXelementsAdvancedScanApi
{
    [Obfuscation(Exclude = true)]
    public interface IVXelements : VXelementsApi.IVXelements
    {
        // Properties
		IVXelementsAdvancedScan VXelementsAdvancedScan { get; }
    }
}
