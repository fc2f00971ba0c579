using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using CameraFieldOfView;

namespace CameraSelection;

/// <summary>
/// Класс для фильтрации выбора
/// </summary>
public class CameraCategoryFilter : ISelectionFilter
{
    /// <summary>
    /// Built once in the constructor, so settings changed after the filter is created are not seen
    /// by it. Duplicates are removed there, and an empty list means every element is refused.
    /// </summary>
    private readonly List<Autodesk.Revit.DB.BuiltInCategory> _cameraCategories;
    private readonly Autodesk.Revit.DB.Document _document;

    /// <summary>
    /// Конструктор для фильтра выбора элементов.
    /// 
    /// Инициализирует фильтр, позволяя пользователю выбрать только те категории элементов,
    /// которые указаны во включённых карточках настроек камер.
    /// </summary>
    /// <param name="document">Текущий документ Revit, в котором выполняется выбор элементов.</param>
    public CameraCategoryFilter(Autodesk.Revit.DB.Document document)
    {
        _document = document;
        _cameraCategories = new List<Autodesk.Revit.DB.BuiltInCategory>();
        // With no current settings or no cards, the list stays empty instead of null, so
        // AllowElement can read Count without a null check.
        var appSettings = RvCameraPlanner.Objects.AppSettings.Current;
        if (appSettings?.CameraConfigCards != null)
            _cameraCategories = appSettings.CameraConfigCards.Where(x => x.Enabled).Select(x => x.CameraCategory).Distinct().ToList();
    }

    /// <summary>
    /// Метод для разрешения выбора элементов только тех категорий, которые указаны в фильтре.
    /// 
    /// Метод проверяет категорию выбранного элемента. Если категория элемента совпадает с одной
    /// из указанных в фильтре, то элемент разрешается для выбора, иначе он отклоняется.
    /// Это полезно для ограничения выбора только определённых категорий объектов.
    /// </summary>
    /// <param name="element">Элемент, который будет проверяться.</param>
    /// <returns>Возвращает true, если элемент принадлежит к одной из разрешённых категорий, иначе false.</returns>
    public bool AllowElement(Autodesk.Revit.DB.Element element)
    {
        if (element == null) return false;
        if (_cameraCategories.Count == 0) return false;
        // Elements without a category cannot match any configured category.
        if (element.Category == null) return false;
        // The category id value is cast to BuiltInCategory so it can be compared with the
        // configured categories. A user-defined category will not match any of them.
        var category = (Autodesk.Revit.DB.BuiltInCategory)ElementGeometryHelper.GetIdValue(element.Category.Id);
        return _cameraCategories.Contains(category);
    }

    /// <summary>
    /// Метод для фильтрации конкретных точек на элементах (например, на стенах).
    /// 
    /// Этот метод не используется в текущем фильтре, поэтому он всегда возвращает false.
    /// </summary>
    /// <param name="reference">Ссылка на объект (например, конкретную грань элемента).</param>
    /// <param name="point">Координаты точки на элементе.</param>
    /// <returns>Возвращает false, так как данный метод не используется в текущем фильтре.</returns>
    public bool AllowReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ point)
    {
        // Always false, so picking by face, edge or point is refused even on elements of allowed
        // categories.
        return false;
    }
}
