/*
 * Runs the program's entry point on two temporary tab-separated files and checks the exact
 * fixed-width text it prints, one line per deduction in input order.
 */
using System;
using System.IO;
using Xunit;

namespace IxdaDex.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void WritesOneRecordPerDeductionWithPlanOptionIndicatorAndCoveredEarnings()
        {
            string s_dir = Directory.CreateTempSubdirectory().FullName;
            string s_plans = Path.Combine(s_dir, "plans.txt");
            string s_deductions = Path.Combine(s_dir, "deductions.txt");
            // Plan options are keyed by employee and plan, so E1/401 gets AB1. E2's deduction is
            // for plan 402 and finds no option, which leaves its last column blank.
            File.WriteAllText(s_plans, "E1\t401\tAB1\nE2\t401\tZZ9\n");
            File.WriteAllText(s_deductions, "E1\tSMITH JOHN\t401\t123\t\t12.34\t20261201\tBW\tORG\t1000.50\t250.25\n"
                                          + "E2\tDOE JANE\t402\t456\t789\t5\t20261201\tBW\tORG\n"
                                          + "E1\tSMITH JOHN\t401\t123\t\t-12.34\t20261201\tBW\tORG\n");
            StringWriter output = new StringWriter();
            TextWriter original = Console.Out;
            // Output is captured here because the program writes only to standard output. The
            // finally block restores the console even if Main throws.
            Console.SetOut(output);
            try
            {
                typeof(cls_XIRE_Item).Assembly.EntryPoint.Invoke(null, new object[] { new[] { s_plans, s_deductions } });
            }
            finally
            {
                Console.SetOut(original);
            }

            // In the first line the two earnings fields are summed: 1000.50 + 250.25 = 1250.75,
            // printed as 125075. Lines with no earnings fields print 000000.
            Assert.Equal("SMITH JOHN                    E1        85  123    0001234 ORG    12507520261201BW      AB1" + Environment.NewLine
                       + "DOE JANE                      E2        85  456C7890000500 ORG    00000020261201BW         " + Environment.NewLine
                       + "SMITH JOHN                    E1        85  123    0001234CORG    00000020261201BW      AB1" + Environment.NewLine,
                         output.ToString());
        }
    }
}
