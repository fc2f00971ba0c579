// Stand-in for Revit's Category, Categories, CategorySet, CategoryNameMap, CategoryType and Settings: a document's categories and subcategories.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum CategoryType
    {
        Invalid,
        Model,
        Annotation,
        Internal,
        AnalyticalModel,
    }

    public class Category
    {
        private readonly Dictionary<GraphicsStyleType, ElementId> linePatterns = new Dictionary<GraphicsStyleType, ElementId>();
        internal readonly List<Category> Children = new List<Category>();

        internal Category(ElementId id, string name, Category parent)
        {
            Id = id;
            Name = name;
            Parent = parent;
        }

        public ElementId Id { get; }
        public string Name { get; }
        public Category Parent { get; }
        public CategoryType CategoryType { get; set; } = CategoryType.Model;
        public CategoryNameMap SubCategories => new CategoryNameMap(Children);

        /// <summary>Model and annotation categories are the ones a view can show or hide.</summary>
        public bool get_AllowsVisibilityControl(View view) => CategoryType == CategoryType.Model || CategoryType == CategoryType.Annotation;
        public bool get_Visible(View view) => !view.GetCategoryHidden(Id);

        public ElementId GetLinePatternId(GraphicsStyleType graphicsStyleType) =>
            linePatterns.TryGetValue(graphicsStyleType, out var id) ? id : ElementId.InvalidElementId;

        public void SetLinePatternId(ElementId linePatternId, GraphicsStyleType graphicsStyleType) => linePatterns[graphicsStyleType] = linePatternId;
    }

    /// <summary>A document's top-level categories; a built-in one is made the first time it is asked for.</summary>
    public class Categories : IEnumerable<Category>
    {
        private readonly Document document;
        private readonly List<Category> items = new List<Category>();

        internal Categories(Document document) { this.document = document; }

        public Category get_Item(BuiltInCategory categoryId)
        {
            var id = new ElementId((long)categoryId);
            var category = items.FirstOrDefault(c => c.Id == id);
            // The name is the enum name without its prefix, so OST_GenericModel gives
            // GenericModel, unlike Revit's display names.
            if (category == null) items.Add(category = new Category(id, categoryId.ToString().Substring("OST_".Length), null));
            return category;
        }

        /// <summary>Adds a subcategory with its projection and cut graphics styles.</summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            // No open transaction is needed here, unlike Revit, which throws outside one.
            if (parentCategory.Children.Any(c => c.Name == name)) throw new ArgumentException("The category already has a subcategory of that name.");
            var category = new Category(document.NewId(), name, parentCategory) { CategoryType = parentCategory.CategoryType };
            parentCategory.Children.Add(category);
            foreach (var type in new[] { GraphicsStyleType.Projection, GraphicsStyleType.Cut })
                document.Add(new GraphicsStyle { Name = name, GraphicsStyleCategory = category, GraphicsStyleType = type });
            return category;
        }

        public IEnumerator<Category> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CategoryNameMap : IEnumerable<Category>
    {
        private readonly List<Category> items;

        internal CategoryNameMap(IEnumerable<Category> items) { this.items = items.ToList(); }

        public IEnumerator<Category> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> items = new List<Category>();

        public int Size => items.Count;
        public bool Insert(Category item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public IEnumerator<Category> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Settings
    {
        internal Settings(Document document) { Categories = new Categories(document); }

        public Categories Categories { get; }
    }
}
