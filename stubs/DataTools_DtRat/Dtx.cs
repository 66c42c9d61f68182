// Stand-in for DataTools' DtRat COM server (DataTools_DtRat.Dtx): matches addresses against paf.csv beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DataTools_DtRat
{
    public class Dtx
    {
        static readonly string[] fields = { "Address_Line", "Locality", "State", "Postcode", "Dpid" };

        List<string[]> points;
        Dictionary<int, List<string[]>> processes = new();
        int lastHandle;

        public void DtxOpen()
        {
            points = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "paf.csv")).Select(line => line.Split(',')).ToList();
        }

        public void DtxClose()
        {
            points = null;
        }

        public int DtxCreateProcess()
        {
            return ++lastHandle;
        }

        public void DtxDisposeOfProcess(ref object handle)
        {
            processes.Remove(Convert.ToInt32(handle));
        }

        public int DtxSearchAddressLineAMAS(ref object handle, ref object addressLine, ref object localityLine)
        {
            var address = Fold(addressLine);
            var locality = Fold(localityLine);
            var results = points.Where(point => point[0] == address && point[1] + " " + point[2] + " " + point[3] == locality).ToList();
            processes[Convert.ToInt32(handle)] = results;
            return results.Count;

            static string Fold(object line)
            {
                return string.Join(" ", line.ToString().ToUpperInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public string DtxExtractResultField(ref object handle, ref object fieldName, ref object index)
        {
            var results = processes[Convert.ToInt32(handle)];
            var number = Convert.ToInt32(index);
            return number >= 1 && number <= results.Count ? results[number - 1][Array.IndexOf(fields, fieldName)] : "";
        }
    }
}
