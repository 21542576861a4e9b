/*
 * Prints one formatted item per deduction line. Each line is joined to plan options that are
 * loaded first into a dictionary keyed by employee and plan. Any trailing fields on a deduction
 * line are added as earnings before the item is written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IxdaDex
{
    static class Program
    {
        // Usage: IxdaDex <plan options file> <deductions file>; writes the XIRE file to standard output.
        static void Main(string[] args)
        {
            Dictionary<(string, string), cls_Plan_Option> plan_options = new Dictionary<(string, string), cls_Plan_Option>();
            foreach (string s_line in File.ReadAllLines(args[0]))
            {
                string[] s_fields = s_line.Split('\t');
                // A repeated employee and plan pair overwrites the earlier entry, so the last such
                // line wins.
                plan_options[(s_fields[0], s_fields[1])] = new cls_Plan_Option(s_fields[0], s_fields[1], s_fields[2]);
            }

            foreach (string s_line in File.ReadAllLines(args[1]))
            {
                string[] s_fields = s_line.Split('\t');
                cls_Plan_Option plan_option;
                string s_plan_option = plan_options.TryGetValue((s_fields[0], s_fields[2]), out plan_option) ? plan_option.s_Plan_Option : "";
                cls_XIRE_Item item = new cls_XIRE_Item(s_fields[0], s_fields[1], s_fields[2], s_fields[3], s_fields[4], decimal.Parse(s_fields[5])
                                                       , s_plan_option, s_fields[6], s_fields[7], s_fields[8]);
                // Every field from index 9 onward is parsed as earnings. A line with exactly nine
                // fields adds none.
                for (int i = 9; i < s_fields.Length; i++)
                {
                    item.AddEarnings(decimal.Parse(s_fields[i]));
                }
                Console.WriteLine(item.GetFormattedString());
            }
        }
    }
}
