/*
 * Exposes int-to-string tables for I/O events and outputs, and two boolean queries.
 */
using System.Collections.Generic;

namespace TorlaRel
{
    public interface IIOConfig
    {
        Dictionary<int, string> GetIOEventsDictionary();
        Dictionary<int, string> GetIOOutsDictionary();
        bool hasIODevice();
        bool hasIOLevel();
    }
}
