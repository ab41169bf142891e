// Stand-in for Ac.Products: a product component and its key / value parameters.
using System.Collections.Generic;

namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }

    public class Component
    {
        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }
}
