using System;
using System.Runtime.InteropServices;
namespace IxdeVik
{
    /// <summary>
    /// COM dual interface for an additive tool, matched to the native type by the Guid attribute,
    /// so that value must not change. Members are reached by DispId through IDispatch or by vtable
    /// slot through the dual layout, so declaration order and DispIds must follow the native type
    /// library exactly. Members repeated from ITool keep their ids 1 to 11 here because a ComImport
    /// interface gets no slots from its base interface. Type, MeasurementSystem, CustomData,
    /// ToolClass, ParametricTip and FreeTipGeometry have only getters, so assigning them does not
    /// compile. Strings cross as BSTR and interface members as interface pointers, per their
    /// MarshalAs attributes. The bead, taper, collar and tip diameter properties, ids 200 to 207,
    /// are the Free Tip Geometry parameters, and lengths are read in the unit given by
    /// MeasurementSystem.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("DD1485E4-E911-44FD-9D47-BFFF88855AD2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAdditiveTool : ITool
    {
        // Тип инструмента. ТОЛЬКО ЧТЕНИЕ
        [DispId(1)]
        [ComAliasName("IxdeVik.ToolType")]
        IxdeVik.ToolType Type { [return: ComAliasName("IxdeVik.ToolType")] get; }

        // Название инструмента
        [DispId(2)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        // Комментарий
        [DispId(3)]
        string Comment { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        // GUID объекта инструмента.
        [DispId(4)]
        Guid ObjGuid { get; [param: In] set; }

        // Узел базы инструментов, к которому относится данный инструмент.
        [DispId(5)]
        IFolder Folder { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        // Материал режущей части инструмента.
        [DispId(6)]
        string CuttingMaterial { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        // Система измерений, в которой указаны параметры инструмента. ТОЛЬКО ЧТЕНИЕ
        [DispId(7)]
        [ComAliasName("IxdeVik.MeasurementSystem")]
        IxdeVik.MeasurementSystem MeasurementSystem { [return: ComAliasName("IxdeVik.MeasurementSystem")] get; }

        // Направление вращения шпинделя
        [DispId(8)]
        [ComAliasName("IxdeVik.SpindleDirection")]
        IxdeVik.SpindleDirection SpindleDirection { [return: ComAliasName("IxdeVik.SpindleDirection")] get; [param: In, ComAliasName("IxdeVik.SpindleDirection")] set; }

        // Длина инструмента.
        [DispId(9)]
        double Length { get; [param: In] set; }

        // Объект для доступа к параметрам инструмента.
        [DispId(10)]
        ICustomData CustomData { [return: MarshalAs(UnmanagedType.Interface)] get; }

        // Класс инструмента
        [DispId(11)]
        string ToolClass { [return: MarshalAs(UnmanagedType.BStr)] get; }

        // Обновить инструмент.
        [DispId(50)]
        void Update();

        // Параметрическое сечение вершины инструмента.
        [DispId(100)]
        IPolyline ParametricTip { [return: MarshalAs(UnmanagedType.Interface)] get; }

        // Геометрия свободной вершины инструмента.
        [DispId(101)]
        IGeometry FreeTipGeometry { [return: MarshalAs(UnmanagedType.Interface)] get; }

        // Диаметр бусины. Один из параметров Free Tip Geometry 
        [DispId(200)]
        double BeadDiameter { get; [param: In] set; }

        // Высота бусины. Один из параметров Free Tip Geometry 
        [DispId(201)]
        double BeadHeight { get; [param: In] set; }

        // Расстояние от бусины до вершины. Один из параметров Free Tip Geometry 
        [DispId(202)]
        double DistBeadToTop { get; [param: In] set; }

        // Высота области плавления. Один из параметров Free Tip Geometry 
        [DispId(203)]
        double FusionAreaHeight { get; [param: In] set; }

        // Является ли инструмент коническим. Один из параметров Free Tip Geometry 
        [DispId(204)]
        bool Tapered { get; [param: In] set; }

        // Угол конуса. Один из параметров Free Tip Geometry 
        [DispId(205)]
        double TaperAngle { get; [param: In] set; }

        // Включен ли воротник. Один из параметров Free Tip Geometry 
        [DispId(206)]
        bool CollarEnabled { get; [param: In] set; }

        // Диаметр вершины. Один из параметров Free Tip Geometry 
        [DispId(207)]
        double TipDiameter { get; [param: In] set; }

        // Создает новый объект IGeometry свободной вершины.
        [DispId(300)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeometry CreateFreeTipGeometry();

        // Сбрасывает геометрию свободной вершины.
        [DispId(301)]
        void ResetFreeTipGeometry();
    }
}
