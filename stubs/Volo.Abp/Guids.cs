// Stand-in for Volo.Abp.Guids, which no registry here serves.
using System;

namespace Volo.Abp.Guids
{
    public interface IGuidGenerator
    {
        Guid Create();
    }

    public class SimpleGuidGenerator : IGuidGenerator
    {
        public static SimpleGuidGenerator Instance { get; } = new();

        public Guid Create() => Guid.NewGuid();
    }
}
