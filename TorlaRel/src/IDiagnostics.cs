/*
 * Maps a parameter id to its name, or to (int, string) pairs.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    public interface IDiagnostics
    {
        string ParamName(uint id);
        List<Tuple<int, string>> ParamValues(int id);
    }
}
