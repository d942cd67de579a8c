using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SMETester
{
    /// <summary>
    /// Asks one question. Submit closes with Yes when the answer earns something and No when it
    /// earns nothing; Back closes with Ignore and Skip with Abort.
    /// </summary>
    public partial class formTest : Form
    {
        public formTest()
        {
            InitializeComponent();
        }

        public string MyQuestion
        {
            get { return lblQuestion.Text; }
            set { lblQuestion.Text = value; }
        }

        // the expected answer: the text after the first colon of the TestQ.txt line
        public string MyAnswer { get; set; }

        public string MyUserAnswer
        {
            get { return txtAnswer.Text; }
        }

        public float MyScoreReturned { get; set; }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            MyScoreReturned = fnScoreAnswer(MyAnswer, MyUserAnswer);
            DialogResult = (MyScoreReturned > 0) ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// An answer made of <key>...</key> tags scores the share of its keys that the typed
        /// answer contains, ignoring case. Any other answer scores 1 when it equals the typed
        /// one, both trimmed and ignoring case, else 0.
        /// </summary>
        private static float fnScoreAnswer(string strAnswer, string strUserAnswer)
        {
            string strUser = strUserAnswer.Trim().ToLower();
            MatchCollection keys = Regex.Matches(strAnswer, "<key>(.*?)</key>", RegexOptions.IgnoreCase);
            if (keys.Count == 0)
            {
                return (strAnswer.Trim().ToLower() == strUser) ? 1 : 0;
            }
            int iFound = 0;
            foreach (Match key in keys)
            {
                if (strUser.Contains(key.Groups[1].Value.Trim().ToLower()))
                {
                    iFound++;
                }
            }
            return (float)iFound / keys.Count;
        }
    }
}
