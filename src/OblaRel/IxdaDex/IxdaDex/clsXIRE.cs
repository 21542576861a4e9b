/*
 * Builds fixed-width text records from payroll deduction items. cls_XIRE_Item takes its fields at
 * construction, sums covered earnings through AddEarnings, and GetFormattedString lays everything
 * out in padded columns, turning amounts into digit strings with two implied decimal places.
 * cls_Plan_Option only holds an employee, code and plan option, and only the plan option can be
 * read from outside. AddEarnings calls must come before GetFormattedString for their total to
 * appear in the record.
 */
using System;

namespace IxdaDex
{
    class cls_Plan_Option
    {
        public cls_Plan_Option(string s_employeeid, string s_code, string s_plan_option)
        {
            s_EmployeeID = s_employeeid;
            s_Code = s_code;            
            s_Plan_Option = s_plan_option;
        }
        #region variables
        private string s_EmployeeID;
        private string s_Code;
        public string s_Plan_Option;
        #endregion
    }
    class cls_XIRE_Item
    {
        public cls_XIRE_Item(string s_employeeid, string s_employee_name, string s_code, string s_gtn_number, string s_related_gtn_number, decimal m_amt, string s_plan_option, string s_date, string s_pay_cycle, string s_organization)
        {
            s_EmployeeID = s_employeeid;
            s_Employee_Name = s_employee_name;
            s_Code = s_code;
            s_GTN_Number = s_gtn_number;
            s_Related_GTN_Number = s_related_gtn_number;
            m_Amount = m_amt;
            s_Plan_Option = s_plan_option;
            s_Date = s_date;
            s_Pay_Cycle = s_pay_cycle;
            s_Organization = s_organization;
            // Every item gets the same sequence code "85" and single-space special and source
            // codes.
            s_Transaction_Sequence_Code = "85";
            s_Special_Transaction_Code = " ";
            s_Source_Code = " ";

            // A non-empty related GTN marks the item as a contribution with "C". A null related
            // GTN throws here, because Length is read.
            if (s_Related_GTN_Number.Length > 0)
            {
                s_Contribution_Indicator = "C";
            }
            else
            {
                s_Contribution_Indicator = " ";
            }
            // Negative amounts get "C". Otherwise the value is an empty string, which the one-wide
            // column later pads to a single space.
            s_Credit_Indicator = m_Amount < 0 ? "C" : "";            
            m_Covered_Earnings = 0;

        }
        #region variables
        private string s_EmployeeID;
        private string s_Code;
        private string s_Employee_Name;
        private string s_Transaction_Sequence_Code;
        private string s_Special_Transaction_Code;
        private string s_Source_Code;
        private string s_GTN_Number;
        private string s_Contribution_Indicator;
        private string s_Related_GTN_Number;
        private decimal m_Amount;
        private string s_Credit_Indicator;
        private string s_Organization;
        private decimal m_Covered_Earnings;
        private string s_Date;
        private string s_Pay_Cycle;
        private string s_Plan_Option;
        #endregion

        /// <summary>
        /// Adds to a running total that starts at zero, so repeated calls sum. For example, 100.25
        /// then 50 gives 150.25.
        /// </summary>
        public void AddEarnings(decimal m_amt)
        {
            m_Covered_Earnings += m_amt;
        }

        public string GetFormattedString()
        {
            // Widths are minimums only. String.Format pads short values, and a negative width pads
            // on the right, but it never truncates, so an over-long value shifts every later
            // column.
            string s_format_string = "{0,-30}" +    //employee_name
                                     "{1,-9}" +     //employee_id
                                     "{2,1}" +      //vacant
                                     "{3,-2}" +     //transaction_seq_code
                                     "{4,-1}" +     //special_transaction_code
                                     "{5,-1}" +     //source_code
                                     "{6,-3}" +     //GTN_NUMBER
                                     "{7,-1}" +     //contribution_indicator
                                     "{8,-3}" +     //related_GTN
                                     "{9,-7}" +     //amount                                
                                     "{10,1}" +    //credit indicator
                                     "{11,-3}" +    //organization
                                     "{12,-4}" +    //vacant
                                     "{13,-6}" +    //covered_earnings
                                     "{14,-8}" +    //date
                                     "{15,-2}" +    //pay_cycle
                                     "{16,-6}" +    //vacant
                                     "{17,-3}";     //plan_option
               

            // The amount becomes unsigned cents, and its sign is carried by the credit indicator
            // instead. For example, -12.34 gives 1234, printed as "0001234".
            decimal m_amt_decimal = Math.Abs(m_Amount) * 100;
            // Unlike the amount, covered earnings are not made absolute, so a negative total would
            // print with a leading "-".
            decimal m_cov_decimal = m_Covered_Earnings * 100;

            // Empty strings fill the vacant columns, so they come out as padding spaces.
            return String.Format(s_format_string, s_Employee_Name, s_EmployeeID, "", s_Transaction_Sequence_Code
                                    , s_Special_Transaction_Code, s_Source_Code, s_GTN_Number, s_Contribution_Indicator
                                    , s_Related_GTN_Number, m_amt_decimal.ToString("0000000"), s_Credit_Indicator, s_Organization
                                    , "", m_cov_decimal.ToString("000000"), s_Date, s_Pay_Cycle, "", s_Plan_Option);
                        
        }
        

    }
}
