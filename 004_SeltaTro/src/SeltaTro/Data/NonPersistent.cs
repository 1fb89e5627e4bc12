/*
 * Marker attribute, applicable only to properties, that carries no data itself.
 */
using System;
using System.Data.SqlServerCe;

namespace SeltaTro.Data {
    [AttributeUsage( AttributeTargets.Property )]
    public class NonPersistent : Attribute {
        // Constructor.
        public NonPersistent() {
        }
    }
}
