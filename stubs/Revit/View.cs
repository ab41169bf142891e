// Stand-in for the Revit API's Document and View: a document's views, whose names are unique in
// it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal List<View> Views { get; } = new List<View>();
    }

    public class View : Element
    {
        private readonly Document _document;
        private string _name;

        public View(Document document, ElementId id, string name)
            : base(id)
        {
            _document = document;
            _document.Views.Add(this);
            Name = name;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Only duplicates are checked here; Revit also rejects names with prohibited
                // characters.
                if (_document.Views.Exists(view => view != this && view.Name == value))
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                _name = value;
            }
        }
    }
}
