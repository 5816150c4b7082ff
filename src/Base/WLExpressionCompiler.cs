/*
 * Turns an expression string into a tree of WLExpression nodes and hands the tree to a
 * WLExpressionInterpreter. Setting Value reparses and relinks when the text changes; Parse splits
 * the text at operator characters and spaces and passes each operator, with the text before it, to
 * AddExpression. AddExpression grows the tree through ExpressionStack, whose last entry is
 * CurrentExpression: brackets, comparisons and logical words open nested groups, and closing ones
 * pop back. Each group is reordered by SortExpression when it is left, so '*', '/', '%' and '^'
 * bind tighter than '+' and '-'. Execute runs the interpreter from the last Link.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUARANIA.Base
{
    /*
     compiles, evaluates and executes the passed expressions
     */
    public class WLExpressionCompiler
    {
        private int CurrentChar = 0; // points current char
        private int LCurrentChar = 0; // points the start of the current token
        /// <summary>
        /// Counts '(' and '[' groups not yet closed; Parse throws if it is above zero at the end.
        /// </summary>
        private int NodeStepsCounter = 0;
        private int EquativeCounter = 0;
        /// <summary>
        /// Operator read before the next operand. It is stored on that operand's node, so in "a -
        /// b" the node b carries "-", and it is reset to "" whenever a group opens.
        /// </summary>
        private string CurrentOperator = "";
        /// <summary>
        /// Counts open '[' groups; Parse throws if any remain.
        /// </summary>
        private int IndexerCounter = 0;

        private string _InnerValue;
        private WLExpressions _RootExpression;
        private WLExpressions _CurrentExpression;
        /// <summary>
        /// Path of open child lists from the root down; every push and pop keeps CurrentExpression
        /// equal to its last entry.
        /// </summary>
        private List<WLExpressions> _ExpressionStack;
        private ILinkedObject _LinkedObject;
        private WLExpressionInterpreter _Linker;

        private string _Value
        {
            set
            {
                _InnerValue = value;
            }
            get
            {
                return _InnerValue;
            }

        }

        public WLExpressions RootExpression
        {
            get { return _RootExpression; }
            set { _RootExpression = value; }
        }

        private WLExpressions CurrentExpression
        {
            get { return _CurrentExpression; }
            set { _CurrentExpression = value; }
        }

        private List<WLExpressions> ExpressionStack
        {
            get { return _ExpressionStack; }
            set { _ExpressionStack = value; }
        }

        private ILinkedObject LinkedObject
        {
            get { return _LinkedObject; }
            set { _LinkedObject = value; }
        }

        private WLExpressionInterpreter Linker
        {
            get { return _Linker; }
            set { _Linker = value; }
        }


        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                if (_Value != value)
                {
                    // null is stored as "", so Parse never scans null. _Value starts null, so the
                    // constructor's first assignment, even of the default "", always parses and
                    // links.
                    _Value = value == null ? "" : value;
                    Parse();
                    Linker = Link();
                }
            }
        }


        public bool Validate(WLExpressions expressions)
        {
            return true;
        }

        /// <summary>
        /// A space and a quote also count, so a scan stops at word ends and string starts; letters,
        /// digits, '.' and '_' never stop it.
        /// </summary>
        private bool IsOperator(char value)
        {
            return ((value == '/') || (value == '\\') || (value == '<') || (value == '>') || (value == '(') ||
                    (value == ')') || (value == '-') || (value == '+') || (value == '%') || (value == ' ') ||
                    (value == '=') || (value == '\'') || (value == '[') || (value == ']') || (value == ',')
                    || (value == '*') || (value == '^'));
        }

        /// <summary>
        /// Opens levels nested groups, each a Command node or, with isfunctioncall, a FunctionCall
        /// node named functionname, descending into and pushing each new child list; only the first
        /// node gets anoperator. insertin -1 appends, and any other index inserts there, which
        /// SortExpression uses.
        /// </summary>
        private void AddCommandExpression(int levels, bool isfunctioncall = false, string anoperator = "", int insertin = -1, string functionname = "")
        {
            for (int counter = 0; counter < levels; counter++)
            {
                if (insertin != -1)
                {
                    this.CurrentExpression.Insert(insertin, new WLExpression(functionname, isfunctioncall ? WLExpressionRequestType.FunctionCall : WLExpressionRequestType.Command) { Operator = counter == 0 ? anoperator : "" });

                    this.CurrentExpression[insertin].Expressions = new WLExpressions(this.CurrentExpression[insertin]);
                    this.CurrentExpression = this.CurrentExpression[insertin].Expressions;
                    this.ExpressionStack.Add(this.CurrentExpression);
                }
                else
                {
                    this.CurrentExpression.Add(new WLExpression(functionname, isfunctioncall ? WLExpressionRequestType.FunctionCall : WLExpressionRequestType.Command) { Operator = counter == 0 ? anoperator : "" });
                    this.CurrentExpression[CurrentExpression.Count - 1].Expressions
                        = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
                    this.CurrentExpression = this.CurrentExpression[CurrentExpression.Count - 1].Expressions;
                    this.ExpressionStack.Add(this.CurrentExpression);
                }
            }
        }

        /// <summary>
        /// Wraps each '*', '/', '%' or '^' operand with the node before it in a new group. For "a +
        /// b * c" the list [a, b(+), c(*)] becomes [a, group(+)[b, c(*)]]; for "a * b * c" the
        /// first pair is grouped, then that group and c, so grouping runs left to right.
        /// </summary>
        private void SortExpression()
        {
            // for now showing a minimal behavior
            int counter = 0;
            WLExpression left;
            WLExpression right;
            while (counter < this.CurrentExpression.Count)
            {
                if (CurrentExpression[counter].Operator == "*" || CurrentExpression[counter].Operator == "/"
                                || CurrentExpression[counter].Operator == "%" || CurrentExpression[counter].Operator == "^")
                {
                    // Each operator sits on its right operand, so the left operand is the node
                    // just before it.
                    left = this.CurrentExpression[counter - 1];
                    right = this.CurrentExpression[counter];
                    this.CurrentExpression.RemoveAt(counter - 1);
                    this.CurrentExpression.RemoveAt(counter - 1);
                    // The group takes left's place and left's operator, so in "a + b * c" the '+'
                    // moves onto the group.
                    this.AddCommandExpression(1, false, left.Operator, counter - 1);
                    left.Operator = "";
                    this.CurrentExpression.Add(left);
                    this.CurrentExpression.Add(right);
                    // isinternal skips sorting the new group; its right operand still carries the
                    // same operator, so sorting it would wrap the pair again without end.
                    this.LevelBack(1, true);
                    // Indices have shifted, so the scan restarts until no such operator is left at
                    // this level.
                    counter = 0; // back to beginning
                }
                else
                    counter++;
            }
        }

        /// <summary>
        /// Unless isinternal, sorts only the current list, then pops levels entries and makes the
        /// new last entry current; this is how a group closed by ']', ')', ',', AND or OR gets
        /// sorted.
        /// </summary>
        private void LevelBack(int levels = 1, bool isinternal = false)
        {
            if (!isinternal)
                this.SortExpression();
            for (int counter = 0; counter < levels; counter++)
            {
                this.ExpressionStack.RemoveAt(this.ExpressionStack.Count - 1);
                this.CurrentExpression = this.ExpressionStack[ExpressionStack.Count - 1];
            }

        }

        /// <summary>
        /// Adds the pending operand with the operator before it, stores anoperator for the next
        /// operand and skips past the operator and any spaces. In "-a" nothing precedes '-', so no
        /// node is added and a alone carries "-".
        /// </summary>
        private void AddOperator(string value, string anoperator)
        {
            // An empty span, as at the start of "-a" or right after ')', adds no node.
            if (_Value.Substring(LCurrentChar, CurrentChar - LCurrentChar).Trim() != "") // if there is any thing let us add it
                CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });

            CurrentOperator = anoperator;
            CurrentChar++;
            while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                CurrentChar++;
            LCurrentChar = CurrentChar;
        }

        /// <summary>
        /// Handles one operator. command is the operator character, "" at the end of the text or
        /// before a word, or null for an operand that must be added before a string; value is the
        /// trimmed text before it.
        /// </summary>
        public bool AddExpression(string command, string value)
        {
            switch (command)
            {
                // String literal. For the text 'it\'s' the part "it" is copied at the backslash,
                // the escaped quote is appended, and the closing copy adds "s", giving it's;
                // CurrentChar ends just past the closing quote.
                case "'": // '
                    LCurrentChar = CurrentChar;
                    CurrentChar++;
                    value = "";
                    while ((CurrentChar < _Value.Length) && (Value[CurrentChar] != '\'')) // '
                    {
                        // Only a quote, a backslash or a real newline character after a backslash
                        // is kept; any other character there is skipped and adds nothing.
                        if (Value[CurrentChar] == '\\')
                        {
                            value = value + _Value.Substring(LCurrentChar + 1, CurrentChar - LCurrentChar - 1);
                            CurrentChar++;
                            switch (Value.Substring(CurrentChar, 1))
                            {
                                case "'": // '
                                    value = value + "'";
                                    break;
                                case "\\":
                                    value = value + "\\";
                                    break;
                                case "\n":
                                    value = value + "\n";
                                    break;

                            }
                            // Moves to the escaped character's index, so the next copy starts just
                            // after it.
                            LCurrentChar = CurrentChar;
                        }
                        CurrentChar++;
                    }
                    CurrentChar++;
                    // Copies from after LCurrentChar up to the closing quote; CurrentChar is
                    // already one past that quote, hence the minus 2.
                    value = value + _Value.Substring(LCurrentChar + 1, CurrentChar - LCurrentChar - 2);
                    this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.StringValue) { Operator = CurrentOperator });
                    return false;

                // An indexed name opens two levels, the IndexedVariable node and its
                // FunctionParameter, so ']' must pop two; both counters rise so Parse can detect
                // an unclosed bracket.
                case "[":

                    if (value == "")
                        throw new Exception("Invalid Indexor Specfication");
                    else
                    {
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.IndexedVariable) { Operator = CurrentOperator });
                        this.CurrentExpression[CurrentExpression.Count - 1].Expressions = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
                        this.CurrentExpression = this.CurrentExpression[CurrentExpression.Count - 1].Expressions;
                        this.ExpressionStack.Add(this.CurrentExpression);
                        this.CurrentExpression.Add(new WLExpression("", WLExpressionRequestType.FunctionParameter));
                        this.CurrentExpression[CurrentExpression.Count - 1].Expressions
                            = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
                        this.CurrentExpression = this.CurrentExpression[CurrentExpression.Count - 1].Expressions;
                        this.ExpressionStack.Add(this.CurrentExpression);
                        this.CurrentOperator = "";
                        NodeStepsCounter++;
                        CurrentChar++;
                        while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                            CurrentChar++;
                        LCurrentChar = CurrentChar;
                        IndexerCounter++;
                        return true;
                    }
                // LevelBack(2) sorts the index contents and pops back past the parameter and the
                // indexed node.
                case "]":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    this.CurrentOperator = "";
                    this.LevelBack(2); // go back twice to the start
                    NodeStepsCounter--;
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    IndexerCounter--;
                    LCurrentChar = CurrentChar;
                    return true;

                // Opens a FunctionCall group named by the text before '(', or a plain Command
                // group for bare parentheses, plus a FunctionParameter inside it; text that
                // WLTools.IsNumeric accepts throws instead.
                case "(":
                    if (WLTools.IsNumeric(value))
                        throw new Exception(String.Format("WLExpressionCompiler::Compile=>Invalid function specification '{0}'", value));
                    else
                    {
                        AddCommandExpression(1, value != "", CurrentOperator, -1, value);
                        this.CurrentExpression.Add(new WLExpression("", WLExpressionRequestType.FunctionParameter));
                        this.CurrentExpression[CurrentExpression.Count - 1].Expressions
                            = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
                        this.CurrentExpression = this.CurrentExpression[CurrentExpression.Count - 1].Expressions;
                        this.ExpressionStack.Add(this.CurrentExpression);
                        this.CurrentOperator = "";
                        NodeStepsCounter++;
                        CurrentChar++;
                        while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                            CurrentChar++;
                        LCurrentChar = CurrentChar;
                    }
                    return true;

                // In "f(a) + 1" the ')' adds a, closes both levels opened by '(', and leaves the
                // following '+' at f's level.
                case ")":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(_Value.Substring(LCurrentChar, CurrentChar - LCurrentChar).Trim(), WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    // Inside a function parameter, this sorts and pops the parameter level first so
                    // LevelBack below leaves the function node as well.
                    if (this.CurrentExpression.Parent.RequestType == WLExpressionRequestType.FunctionParameter)
                    {
                        this.SortExpression();
                        this.ExpressionStack.RemoveAt(ExpressionStack.Count - 1);
                        this.CurrentExpression = this.ExpressionStack[ExpressionStack.Count - 1];
                    }
                    this.LevelBack(1);
                    NodeStepsCounter--;
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    LCurrentChar = CurrentChar;
                    return true;

                // The right side goes into a new Command group carrying "=", so "a = 1" yields [a,
                // group(=)[1]]; nothing here closes that group, and a following AND or OR pops
                // back out of it.
                case "=":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    LCurrentChar = CurrentChar;
                    AddCommandExpression(1, false, "=");
                    this.EquativeCounter++;
                    CurrentOperator = "";
                    return true;

                // Same shape as '=': "a > b" yields [a, group(>)[b]].
                case ">":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    LCurrentChar = CurrentChar;

                    AddCommandExpression(1, false, ">");
                    this.EquativeCounter++;
                    CurrentOperator = "";
                    return true;


                case "<":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    LCurrentChar = CurrentChar;
                    AddCommandExpression(1, false, "<");
                    this.EquativeCounter++;
                    CurrentOperator = "";
                    return true;

                case "+":
                    AddOperator(value, "+");
                    return true;

                // Pops back to the function's own list and starts the next FunctionParameter; it
                // throws when that list does not end in a FunctionParameter, as with a comma
                // outside any call.
                case ",":
                    if (value != "")
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    this.CurrentOperator = "";
                    this.LevelBack();
                    if (CurrentExpression[CurrentExpression.Count - 1].RequestType != WLExpressionRequestType.FunctionParameter)
                        throw new Exception("invalid character ',' , a parameter should evaluated for a function");
                    this.CurrentExpression.Add(new WLExpression("", WLExpressionRequestType.FunctionParameter));
                    this.CurrentExpression[CurrentExpression.Count - 1].Expressions
                        = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
                    this.CurrentExpression = this.CurrentExpression[CurrentExpression.Count - 1].Expressions;
                    this.ExpressionStack.Add(this.CurrentExpression);
                    // LCurrentChar is not moved here; Parse resets it after the call.
                    CurrentChar++;
                    while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                        CurrentChar++;
                    break;
                case "-":
                    AddOperator(value, "-");
                    return true;

                case "%":
                    AddOperator(value, "%");
                    return true;

                case "^":
                    AddOperator(value, "^");
                    return true;

                case "*":
                    AddOperator(value, "*");
                    return true;

                case "/":
                    AddOperator(value, "/");
                    return true;

                case "\\":
                    throw new Exception("WLExpressionCompiler::Compile=>Invalid character '\\'");

                // Logical words open a nested Command group with the upper-cased word as its
                // operator; any other text becomes a Variable carrying CurrentOperator.
                default:
                    if ((value.ToLower() == "and") || (value.ToLower() == "not") ||
                        (value.ToLower() == "or") || (value.ToLower() == "xor") || (value.ToLower() == "like")
                        || (value.ToLower() == "contains"))
                    {
                        // AND and OR first close the current group, so "a and b" gives a sibling
                        // group(AND)[b] next to the group holding a, while NOT, XOR, LIKE and
                        // CONTAINS nest inside the current group.
                        if (value.ToLower() == "and" || value.ToLower() == "or")
                            LevelBack();
                        LCurrentChar = CurrentChar;
                        AddCommandExpression(1, false, value.ToUpper());
                        this.EquativeCounter++;
                        CurrentOperator = "";
                    }
                    else
                        this.CurrentExpression.Add(new WLExpression(value, WLExpressionRequestType.Variable) { Operator = CurrentOperator });
                    return false;
            }
            
            return false;
        }

        /// <summary>
        /// Resets all parsing state, so each call builds a fresh tree.
        /// </summary>
        private bool Parse()
        {
            // starts parsing the string in the expression Value
            CurrentChar = 0;
            LCurrentChar = 0;
            NodeStepsCounter = 0;
            EquativeCounter = 0;
            IndexerCounter = 0;
            CurrentExpression = new WLExpressions(null);
            RootExpression = CurrentExpression;
            this.ExpressionStack = new List<WLExpressions>();
            this.ExpressionStack.Add(RootExpression);
            // The root holds one empty Command group, and scanning starts inside it.
            CurrentExpression.Add(new WLExpression("", WLExpressionRequestType.Command));
            CurrentExpression[CurrentExpression.Count - 1].Expressions
                = new WLExpressions(this.CurrentExpression[CurrentExpression.Count - 1]);
            CurrentExpression = CurrentExpression[CurrentExpression.Count - 1].Expressions;
            this.ExpressionStack.Add(this.CurrentExpression);
            this.EquativeCounter++;
            while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                CurrentChar++;
            LCurrentChar = CurrentChar;
            string value = "";
            string command = "";
            while (CurrentChar < _Value.Length)
            {
                // Reads up to the next operator character; value is the trimmed text read,
                // possibly empty.
                while (CurrentChar < _Value.Length && (!this.IsOperator(_Value[CurrentChar])))
                    CurrentChar++;
                value = _Value.Substring(LCurrentChar, CurrentChar - LCurrentChar).Trim();
                
                while ((CurrentChar < _Value.Length) && (_Value[CurrentChar] == ' '))
                    CurrentChar++;
                command = "";
                // After the skipped spaces, command is the operator found there, or stays "" at
                // the end of the text or before a word.
                if (CurrentChar < _Value.Length)
                    if (IsOperator(_Value[CurrentChar]))
                        command = _Value.Substring(CurrentChar, 1).Trim();                               
                // The quote case discards value, so text directly before a quote is added first
                // through the default case, reached by passing a null command.
                if (command == "'" && !WLTools.IsNull(value))
                    this.AddExpression(null, value);

                this.AddExpression(command, value);

                while ((CurrentChar < _Value.Length) && _Value.Substring(CurrentChar, 1) == " ")
                    CurrentChar++;
                if (CurrentChar >= _Value.Length)
                    break;
                LCurrentChar = CurrentChar;

            }
            // The group still open at the end is never left through LevelBack, so it is sorted
            // here.
            this.SortExpression();
            // A '(' or '[' left open keeps its counter positive and the parse fails.
            if (NodeStepsCounter > 0)
                throw new Exception(@"WLExpressionCompiler::Compile=>Expected ')'");
            if (IndexerCounter > 0)
                throw new Exception(@"WLExpressionCompiler::Compile=>Expected ']'");

            return true;
        }

        /// <summary>
        /// Builds a new interpreter over RootExpression and LinkedObject on each call; the Value
        /// setter keeps it in Linker.
        /// </summary>
        public WLExpressionInterpreter Link()
        {
            WLExpressionInterpreter linker = new WLExpressionInterpreter(RootExpression, this.LinkedObject);
            linker.Link(null, "");
            return linker;
        }
        /// <summary>
        /// Runs the interpreter from the last change of Value; nothing is reparsed or relinked
        /// here.
        /// </summary>
        public object Execute(WLExpressions expressions = null)
        {
            return Linker.Run();
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="value">the data to compile</param>
        public WLExpressionCompiler(ILinkedObject linkedObject, string value = "")
        {
            // LinkedObject is set first, so the first Link hands it to the interpreter.
            LinkedObject = linkedObject;
            // Parses and links right away, so Execute works straight after construction.
            this.Value = value;
        }
    }

}
