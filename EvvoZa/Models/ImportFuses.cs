/*
 * One imported fuse record: a numeric id, a name, an owner and a fuse type.
 */
namespace EvvoZa.Models
{
    using static DastawcyDanych.BazaDanych.bazaFuses;

    public class ImportFuses
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public Owners Owner { get; set; }
        public DastawcyDanych.BazaDanych.FuseType Typ { get; set; }
    }
}
