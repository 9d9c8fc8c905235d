using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// The kinds a drawing can have, as the drawing editor lists them.
    /// </summary>
    public sealed class TypeCatalog
    {
        public static TypeCatalog Instance { get; } = new TypeCatalog();

        public List<string> GetTypeNames() => Enum.GetNames(typeof(BulkOptionKind)).ToList();
    }
}
