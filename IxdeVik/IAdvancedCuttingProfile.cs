using System;
using System.Runtime.InteropServices;
namespace IxdeVik
{
    /// <summary>
    /// Dual COM interface for one entry of an IAdvancedCuttingProfiles set. Every member is
    /// read-only. Field data is read through indexed getters, which all take the same nItem index,
    /// and FieldCount gives the number of fields. The field order number returned by
    /// GetFieldOrderNo is a separate value from the nItem index. GetFieldValue returns a VARIANT,
    /// so callers must check the runtime type of the object they get back. Declaration order and
    /// DispIds must match the native type library.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("4EA6BB55-C9B0-45E0-983B-0670D40621CF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    // Профиль расширенных режимов резания. Элемент набора IAdvancedCuttingProfiles.
    public interface IAdvancedCuttingProfile
    {
        //Обрабатываемый материал
        [DispId(1)]
        string Material { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        //Имя типа реза
        [DispId(2)]
        string TypeOfCutName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        //Отображаемое имя типа реза
        [DispId(3)]
        string TypeOfCutUiName { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        //Приоритет в ранжировании
        [DispId(4)]
        int Priority { [DispId(4)] get; }

        //Оценка в ранжировании
        [DispId(5)]
        int Score { [DispId(5)] get; }

        //Число полей
        [DispId(20)]
        uint FieldCount { [DispId(20)] get; }

        //ID данных поля
        [DispId(21)]
        [return: ComAliasName("IxdeVik.TechnologyFieldId")]
        IxdeVik.TechnologyFieldId GetFieldId([In] uint nItem);

        //Имя данных  поля
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] uint nItem);

        //Отображаемое имя поля
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldUiName([In] uint nItem);

        //Значение данных поля
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldValue([In] uint nItem);

        //Флаги значения поля
        [DispId(25)]
        uint GetFieldValueFlags([In] uint nItem);

        //Порядковый номер поля
        [DispId(26)]
        uint GetFieldOrderNo([In] uint nItem);
    }
}
