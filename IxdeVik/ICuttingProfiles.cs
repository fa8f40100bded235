using System;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// Imported dual interface over the native collection; Count is unsigned, so callers loop with
    /// uint indices.
    /// </summary>
    [ComImport, ComVisible(true), Guid("E68ED80B-EAAA-4C84-B971-73D7D516850B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [CLSCompliant(false)]
    public interface ICuttingProfiles
    {
        /// <summary>
        /// Number of items in collection
        /// </summary>
        [DispId(1)]
        uint Count { [DispId(1)] get; }

        /// <summary>
        /// Gets n'th cutting profile.
        /// </summary>
        [DispId(2)]
        ICuttingProfile GetItem(uint nItem);

        /// <summary>
        /// Add a CuttingProfile to the collection. 
        /// If no item in the collection has this material and purpose, 
        /// it will be added to the collection. If already exists, the same item will be returned
        /// </summary>
        [DispId(3)]
        ICuttingProfile AddItem([In, MarshalAs(UnmanagedType.BStr)] string pbstrMaterialName, [In, MarshalAs(UnmanagedType.BStr)] string pbstrPurposeName = "", [In] bool bSetToDefault = true);

        /// <summary>
        /// Delete n'th cutting profile in this collection
        /// </summary>
        [DispId(4)]
        void DeleteItem(uint nItem);

        /// <summary>
        /// Deletes all cutting profiles in this collection
        /// </summary>
        [DispId(5)]
        void DeleteAllItems();
    }
}
