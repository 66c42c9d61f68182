/*
 * Runs one address lookup through the DataTools_DtRat Dtx component. It opens the component,
 * creates a process handle, searches with an address line and a locality line, then reads five
 * fields from one result and prints them after the match count. Every call receives the same
 * handle by ref, and the handle is disposed before printing. DtxClose runs after the try/catch,
 * whether or not a call threw.
 */
using System;

namespace RatDtxSample
{
    class Program
    {
        static void Main(string[] args)
        {
            var addressObj = new DataTools_DtRat.Dtx();

            // Enter your address setup info here . . .
            var addressLineStr = "101 sample rd";
            var localityLineStr = "exampleville nsw 2000";

            addressObj.DtxOpen();

            try
            {
                string addresOut;

                long processhandle = addressObj.DtxCreateProcess();


                // Passing by ref requires variables whose type matches the ref object parameters
                // exactly, so the handle, names and index are all declared as object.
                object handlefor = processhandle.ToString();
                object lval = addressLineStr;
                object rval = localityLineStr;
                object vname = string.Copy(@"Address_Line");
                object vloc = string.Copy(@"Locality");
                object vstate = string.Copy(@"State");
                object vpcode = string.Copy(@"Postcode");
                object vdpid = string.Copy(@"Dpid");

                // This one index is reused for all five extractions, so every field comes from the
                // same result.
                object indexv = 1;

                int matchCount = addressObj.DtxSearchAddressLineAMAS(ref handlefor, ref lval, ref rval);
                // The printed line takes the form count*address*locality*state*postcode*dpid.
                addresOut = matchCount.ToString();

                addresOut = addresOut + @"*" + addressObj.DtxExtractResultField(ref handlefor, ref vname, ref indexv);
                addresOut = addresOut + @"*" + addressObj.DtxExtractResultField(ref handlefor, ref vloc, ref indexv);
                addresOut = addresOut + @"*" + addressObj.DtxExtractResultField(ref handlefor, ref vstate, ref indexv);
                addresOut = addresOut + @"*" + addressObj.DtxExtractResultField(ref handlefor, ref vpcode, ref indexv);
                addresOut = addresOut + @"*" + addressObj.DtxExtractResultField(ref handlefor, ref vdpid, ref indexv);

                addressObj.DtxDisposeOfProcess(ref handlefor);

                Console.WriteLine(addresOut);
            }

            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            addressObj.DtxClose();

            // Waits for Enter so the console output stays visible.
            Console.ReadLine();
        }
    }
}
