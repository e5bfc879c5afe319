/*
 * Holds the top event of a fault tree and its report texts, and runs the analysis of the tree
 * below it: hit-testing and selection by point, Boolean expressions, minimal cut and path sets,
 * top-event probability, probability, critical and structure importance, and RTF export. The
 * cut-set chain works in three stages. GetBooleanExpressionString writes the tree as an infix
 * string with '*' for AND and '+' for OR. SplitBooleanExpressionByOrGate splits that string into
 * OR terms. GetCutSets and AddTohashSetCutSets then expand one bracket group at a time until each
 * term is a plain product, which is ordered and minimized into hashSetCutSets. Path sets are the
 * cut sets of a copy of the tree with AND and OR swapped, built by CreateSuccessTopEvent.
 * Probabilities use inclusion–exclusion and look up each id in allUniqueBasicEvents, which
 * CreateAllUniqueBasicEvents must fill first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DW.RtfWriter;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace TalroTor
{
    /// <summary>
    /// 顶事件类。
    /// </summary>
    [Serializable]
    class FtaTopEvent : FtaTmEvent
    {
        /// <summary>
        /// The free-text fields from here to contingencyPlan play no part in the analysis.
        /// SaveToRtf writes each one as the body of a numbered section: damage, happenCondition,
        /// commonHappenLocation and happenOmen come before the tree picture, and
        /// qualitativeAnalysis through contingencyPlan come after it.
        /// </summary>
        private string damage;             //事故伤害
        private string happenCondition;    //发生条件
        private string commonHappenLocation; //易发地点
        private string happenOmen;         //发生预兆
        private string qualitativeAnalysis; //定性分析
        private string quantitativeAnalysis; //定量分析
        private string directPreventMeasure; //直接预防措施
        private string indirectPreventMeasure;   //间接预防措施
        private string contingencyPlan;          //应急预案
        /// <summary>
        /// Only read and written through its property; CalculateStructureImportanceDegree returns
        /// its ranking string instead of storing it here.
        /// </summary>
        private string strStructureImportanceDegree;          //结构重要度
        /// <summary>
        /// Sorted copy of the last result of GetMiniCutSets, replaced by a new list on each call.
        /// GetReadableMiniCutSets edits the elements of this same list, so after it runs the
        /// entries hold readable text rather than bare id products.
        /// </summary>
        private List<string> lstStrCutSets = new List<string>();    //最小割集
        /// <summary>
        /// Working set of minimal cut sets. Each entry is a '*'-joined list of ids put in order by
        /// OrderCutSets, e.g. X1*X3. AddTohashSetCutSets drops a candidate that contains a stored
        /// entry and removes entries that contain the candidate. GetMiniCutSets assigns a new
        /// instance before each run, so a reference taken earlier through HashSetCutSets keeps the
        /// old contents.
        /// </summary>
        private HashSet<string> hashSetCutSets = new HashSet<string>();  //使用HashSet类来存储最小割集
        /// <summary>
        /// One copy per distinct basic-event id (id, name, probability), filled by
        /// CreateAllUniqueBasicEvents. Every probability lookup in this class goes through this
        /// list, and the importance results are written onto these copies, not onto the nodes in
        /// the tree.
        /// </summary>
        private List<FtaBasicEvent> allUniqueBasicEvents = new List<FtaBasicEvent>();  //所有的不同的底事件
        /// <summary>
        /// One copy per distinct middle-event id with its gate type, filled by
        /// CreateAllUniqueMiddleEvents; GetNextMiddleEventSequence takes its numbers from it.
        /// </summary>
        private List<FtaMiddleEvent> allUniqueMiddleEvents = new List<FtaMiddleEvent>();    //所有的不同的中间事件
        public List<String> LstStrCutSets { get => lstStrCutSets; set => lstStrCutSets = value; }
        public HashSet<string> HashSetCutSets { get => hashSetCutSets; }
        public string Damage { get => damage; set => damage = value; }
        public string HappenCondition { get => happenCondition; set => happenCondition = value; }
        public string CommonHappenLocation { get => commonHappenLocation; set => commonHappenLocation = value; }
        public string HappenOmen { get => happenOmen; set => happenOmen = value; }
        public string QualitativeAnalysis { get => qualitativeAnalysis; set => qualitativeAnalysis = value; }
        public string QuantitativeAnalysis { get => quantitativeAnalysis; set => quantitativeAnalysis = value; }
        public string DirectPreventMeasure { get => directPreventMeasure; set => directPreventMeasure = value; }
        public string IndirectPreventMeasure { get => indirectPreventMeasure; set => indirectPreventMeasure = value; }
        public string ContingencyPlan { get => contingencyPlan; set => contingencyPlan = value; }
        internal List<FtaBasicEvent> AllUniqueBasicEvents { get => allUniqueBasicEvents; set => allUniqueBasicEvents = value; }
        internal List<FtaMiddleEvent> AllUniqueMiddleEvents { get => allUniqueMiddleEvents; set => allUniqueMiddleEvents = value; }
        public string StrStructureImportanceDegree { get => strStructureImportanceDegree; set => strStructureImportanceDegree = value; }

        public FtaTopEvent()
        {
        }
        /// <summary>
        /// 删除故障树。
        /// </summary>
        public void DeleteFaultTree()
        {
        }

        /// <summary>
        /// 查找给定的点（X,Y）是否在这棵故障树的事件检测区域中，若是，则返回该故障树对象，否则返回null。
        /// </summary>
        /// <param name="ftaEvent">一个故障树的子树</param>
        /// <param name="intX">检测点的X坐标</param>
        /// <param name="intY">检测点的Y坐标</param>
        /// <returns>事件检测区域包含了指定点的事件</returns>
        public static FtaEvent GetEventContainingPoint(FtaEvent ftaEvent, int intX, int intY)
        {
            //定义一个临时事件变量
            FtaEvent temFtaEvent = null;
            //检查根事件是否包含指定的坐标点
            if (ftaEvent.ContainPoint(intX, intY))
            {
                // Depth-first search that tests a node before its children, so when regions
                // overlap a parent wins over its children and the first hit ends the whole search.
                // Middle children and their subtrees are searched before basic children.
                return ftaEvent;
            }
            else
            {
                // Basic events have no children, so a miss on one ends this branch. Every other
                // event is treated as an FtaTmEvent and both of its child lists are searched.
                if (ftaEvent is FtaBasicEvent)
                {
                    return null;
                }
                else
                {
                    //循环检查中间事件中是否包含指定的坐标点
                    foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                    {
                        // A non-null result from the recursive call is returned at once; the
                        // remaining siblings and all basic children of this node are then not
                        // visited.
                        temFtaEvent = GetEventContainingPoint(eventObj, intX, intY);
                        if (temFtaEvent != null)
                        {
                            return temFtaEvent;
                        }
                    }
                    //循环检查底事件中是否包含指定的坐标点
                    foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                    {
                        temFtaEvent = GetEventContainingPoint(eventObj, intX, intY);
                        if (temFtaEvent != null)
                        {
                            return temFtaEvent;
                        }
                    }
                }
            }
            // Reached only when neither this node nor any child matched, so the value is null
            // here.
            return temFtaEvent;
        }

        /// <summary>
        /// 把检测区域包含给定点（X,Y）的事件设为选中，其余事件设为未选中，并返回选中的事件，否则返回null。
        /// </summary>
        /// <param name="ftaEvent">一个故障树的子树</param>
        /// <param name="intX">检测点的X坐标</param>
        /// <param name="intY">检测点的Y坐标</param>
        /// <returns>事件检测区域包含了指定点的事件</returns>
        public static FtaEvent SetEventSelectedByPoint(FtaEvent ftaEvent, int intX, int intY)
        {
            // 定义一个临时事件变量
            FtaEvent temFtaEvent = null;
            // Unlike GetEventContainingPoint, this visits every node so that each one's IsSelected
            // flag is rewritten; nodes that do not contain the point are cleared, which removes
            // any earlier selection.
            FtaEvent result = null;
            // 检查根事件是否包含指定的坐标点
            if (ftaEvent.ContainPoint(intX, intY))
            {
                ftaEvent.IsSelected = true;
                result = ftaEvent;
            }
            else
            {
                ftaEvent.IsSelected = false;
            }
            if (ftaEvent is FtaBasicEvent)
            {
                return result;
            }

            // 循环检查中间事件中是否包含指定的坐标点
            foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
            {
                temFtaEvent = SetEventSelectedByPoint(eventObj, intX, intY);
                if (temFtaEvent != null)
                {
                    // A later hit overwrites result, so when several regions contain the point all
                    // of them are marked selected but the one returned is the last visited: the
                    // node itself, then its middle subtrees, then its basic children. For example,
                    // if a middle event and one of its basic children both contain the point, the
                    // child is returned.
                    result = temFtaEvent;
                }

            }
            // 循环检查底事件中是否包含指定的坐标点
            foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
            {
                temFtaEvent = SetEventSelectedByPoint(eventObj, intX, intY);
                if (temFtaEvent != null)
                {
                    result = temFtaEvent;
                }
            }

            return result;
        }

        /// <summary>
        /// 求一个事件的布尔表达式。
        /// </summary>
        /// <returns>事件的布尔表达式</returns>
        public string GetBooleanExpressionString(FtaEvent ftaEvent)
        {
            // Recursively writes the subtree as an infix string: an AND gate joins its children
            // with '*', an OR gate with '+', basic children come first and middle children after,
            // and each basic event is written as its EventId. For example, an AND top with basic
            // X1, X2 and an OR middle child over X3, X4 gives X1*X2*(X3+X4).
            string strEvents = "";
            if (ftaEvent is FtaBasicEvent)
            {
                strEvents += ftaEvent.EventId;
            }
            else if (ftaEvent is FtaTmEvent)
            {
                // The two counts decide whether the last basic child needs an operator after it:
                // one is written only when middle children follow.
                int basicEventCount = ((FtaTmEvent)ftaEvent).GetBasicEvents().Count;
                int middleEventCount = ((FtaTmEvent)ftaEvent).GetMiddleEvents().Count;
                // The AND and OR checks are two separate ifs, so a gate of any other type adds
                // nothing for this node.
                if (((FtaTmEvent)ftaEvent).Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                {
                    if (((FtaTmEvent)ftaEvent).GetBasicEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                        {
                            // Separator rule for basic children: the first and any middle ones get
                            // a trailing '*', the last one only when middle children follow it;
                            // middle children then get a leading '*' from the second one on.
                            if (i == 0)
                            {
                                strEvents += GetBooleanExpressionString(eventObj) + "*";
                            }
                            else if (i == ((FtaTmEvent)ftaEvent).GetBasicEvents().Count - 1)
                            {
                                if (middleEventCount > 0)
                                {
                                    strEvents += GetBooleanExpressionString(eventObj) + "*";
                                }
                                else
                                {
                                    strEvents += GetBooleanExpressionString(eventObj);
                                }
                            }
                            else
                            {
                                strEvents += GetBooleanExpressionString(eventObj) + "*";
                            }
                            i++;
                        }
                    }
                    // No brackets are written for the children of an AND node here: an AND child
                    // needs none, and an OR child with several children brackets itself in its own
                    // call, because it sees that its parent is AND.
                    if (((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                        {
                            if (i == 0)
                            {
                                strEvents += GetBooleanExpressionString(eventObj);
                            }
                            else
                            {
                                strEvents += "*" + GetBooleanExpressionString(eventObj);
                            }
                            i++;
                        }
                    }

                }

                if (((FtaTmEvent)ftaEvent).Gate.FtaLogicGateType == FtaLogicGateType.OrGate)
                {
                    // An OR node with two or more children wraps itself in brackets when its
                    // parent gate is AND, because SplitBooleanExpressionByOrGate splits only on
                    // '+' outside brackets and so reads '*' as binding tighter. The top event has
                    // no parent and is not wrapped, and a single-child OR stays bare.
                    if ((ftaEvent is FtaMiddleEvent) && ((FtaMiddleEvent)ftaEvent).ParentEvent.Gate.FtaLogicGateType == FtaLogicGateType.AndGate
                        && ((FtaTmEvent)ftaEvent).GetBasicEvents().Count + ((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 1)
                    {
                        strEvents += "(";
                    }

                    if (((FtaTmEvent)ftaEvent).GetBasicEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                        {
                            if (i == 0)
                            {
                                strEvents += GetBooleanExpressionString(eventObj) + "+";
                            }
                            else if (i == basicEventCount - 1)
                            {
                                if (middleEventCount > 0)
                                {
                                    strEvents += GetBooleanExpressionString(eventObj) + "+";
                                }
                                else
                                {
                                    strEvents += GetBooleanExpressionString(eventObj);
                                }
                            }
                            else
                            {
                                strEvents += GetBooleanExpressionString(eventObj) + "+";
                            }
                            i++;
                        }
                    }
                    if (((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                        {
                            if (i == 0)
                            {
                                strEvents += GetBooleanExpressionString(eventObj);
                            }
                            else
                            {
                                strEvents += "+" + GetBooleanExpressionString(eventObj);
                            }
                            i++;
                        }
                    }


                    // Closing bracket guarded by the same test as the opening one above, so the
                    // two pair up.
                    if ((ftaEvent is FtaMiddleEvent) && ((FtaMiddleEvent)ftaEvent).ParentEvent.Gate.FtaLogicGateType == FtaLogicGateType.AndGate
                        && ((FtaTmEvent)ftaEvent).GetBasicEvents().Count + ((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 1)
                    {
                        strEvents += ")";
                    }
                }
            }
            return strEvents;
        }


        /// <summary>
        /// 求一个事件的成功树布尔表达式。
        /// </summary>
        /// <returns>事件的成功树布尔表达式</returns>
        public string GetSuccessFtBooleanExpressionString(FtaEvent ftaEvent)
        {
            // Dual form of GetBooleanExpressionString: an AND node is written with '+' and an OR
            // node with '*', ids unchanged. For instance, an AND top over basic X1 and an OR
            // middle child over X2, X3 gives X1+X2*X3, because the OR child becomes a product that
            // needs no brackets.
            string strEvents = "";
            if (ftaEvent is FtaBasicEvent)
            {
                strEvents += ftaEvent.EventId;
            }
            else if (ftaEvent is FtaTmEvent)
            {
                int basicEventCount = ((FtaTmEvent)ftaEvent).GetBasicEvents().Count;
                int middleEventCount = ((FtaTmEvent)ftaEvent).GetMiddleEvents().Count;
                if (((FtaTmEvent)ftaEvent).Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                {
                    if (((FtaTmEvent)ftaEvent).GetBasicEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                        {
                            if (i == 0)
                            {
                                // For an AND node below an AND parent the bracket opens before the
                                // first basic child, since the node becomes a sum inside a
                                // product; the top event has no parent and gets no bracket.
                                if (ftaEvent is FtaTopEvent)
                                {
                                    strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "+";
                                }
                                else
                                {
                                    if (((FtaMiddleEvent)ftaEvent).ParentEvent.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                                    {
                                        strEvents += "("+GetSuccessFtBooleanExpressionString(eventObj) + "+";
                                    }
                                    else
                                    {
                                        strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "+";
                                    }
                                }
                            }
                            else if (i == basicEventCount - 1)
                            {
                                if (middleEventCount > 0)
                                {
                                    strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "+";
                                }
                                else
                                {
                                    strEvents += GetSuccessFtBooleanExpressionString(eventObj);
                                }
                            }
                            else
                            {
                                strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "+";
                            }
                            i++;
                        }
                    }
                    if (((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                        {
                            if (i == 0)
                            {
                                // With no basic child, the "(" that pairs with the closing bracket
                                // below opens here.
                                if (basicEventCount == 0 && !(ftaEvent is FtaTopEvent)
                                    && ((FtaMiddleEvent)ftaEvent).ParentEvent.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                                {
                                    strEvents += "(";
                                }
                                strEvents += GetSuccessFtBooleanExpressionString(eventObj);
                            }
                            else
                            {
                                strEvents += "+" + GetSuccessFtBooleanExpressionString(eventObj);
                            }
                            i++;
                        }
                    }
                    // The closing bracket here pairs with the "(" added for the first child when
                    // the parent is an AND gate.
                    if (!(ftaEvent is FtaTopEvent))
                    {
                        if (((FtaMiddleEvent)ftaEvent).ParentEvent.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                        {
                            strEvents += ")";
                        }
                    }
                }

                // An OR node becomes a product here, and unlike the AND branch no brackets are
                // added, as a product placed inside a sum or another product needs none.
                if (((FtaTmEvent)ftaEvent).Gate.FtaLogicGateType == FtaLogicGateType.OrGate)
                {
                    if (((FtaTmEvent)ftaEvent).GetBasicEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaBasicEvent eventObj in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                        {
                            if (i == 0)
                            {
                                strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "*";
                            }
                            else if (i == ((FtaTmEvent)ftaEvent).GetBasicEvents().Count - 1)
                            {
                                // For a basic event both expression methods return its EventId, so
                                // calling GetBooleanExpressionString here writes the same text.
                                if (middleEventCount > 0)
                                {
                                    strEvents += GetBooleanExpressionString(eventObj) + "*";
                                }
                                else
                                {
                                    strEvents += GetSuccessFtBooleanExpressionString(eventObj);
                                }
                            }
                            else
                            {
                                strEvents += GetSuccessFtBooleanExpressionString(eventObj) + "*";
                            }
                            i++;
                        }
                    }
                    if (((FtaTmEvent)ftaEvent).GetMiddleEvents().Count > 0)
                    {
                        int i = 0;
                        foreach (FtaMiddleEvent eventObj in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                        {
                            if (i == 0)
                            {
                                strEvents += GetSuccessFtBooleanExpressionString(eventObj);
                            }
                            else
                            {
                                strEvents += "*" + GetSuccessFtBooleanExpressionString(eventObj);
                            }
                            i++;
                        }
                    }
                }
            }
            return strEvents;
        }

        /// <summary>
        /// Strips one pair of outer brackets only when they enclose the whole string. The scan
        /// records in parentheses1stIndex each '(' met while isOver is false, that is, one opening
        /// at depth zero after a closed group and a following character. Index 0 at the end means
        /// the first '(' was the only top-level group. For (X1+X2) it returns X1+X2. For
        /// (X1+X2)*(X3+X4) the '(' at index 8 is recorded, so the string comes back unchanged.
        /// </summary>
        private string RemoveTwoEndParentheses(string str)
        {
            // Strings of two characters or fewer, or not bracketed at both ends, are returned as
            // they are.
            if (str.Length>2 && str[0] == '(' && str[str.Length-1] == ')')
            {
                bool isOver = false;
                int parentheses1stIndex = 0;
                int parentheses1stRightCount = 0;
                int parentheses1stLeftCount = 0;
                int parentheses1stRightIndex = 0;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == '(')
                    {
                        parentheses1stLeftCount++;
                        if (isOver == false)
                        {
                            parentheses1stIndex = i;
                        }
                    }
                    if (str[i] == ')')
                    {
                        parentheses1stRightCount++;
                        parentheses1stRightIndex = i;
                    }
                    // isOver is true while inside a group and on the character that closes it, and
                    // becomes false on the next character at depth zero.
                    if (parentheses1stLeftCount > parentheses1stRightCount || (parentheses1stLeftCount == parentheses1stRightCount && str[i] == ')'))
                    {
                        isOver = true;
                    }
                    else
                    {
                        isOver = false;
                    }
                }
                if (parentheses1stIndex == 0)
                {
                    str = str.Substring(1, str.Length - 2);
                }
            }

            return str;
        }

        /// <summary>
        /// 把表达式分割为或的集合。
        /// </summary>
        /// <param name="strBooleanExpression">事件布尔表达式</param>
        /// <returns>分割后的集合</returns>
        public List<string> SplitBooleanExpressionByOrGate(string strBooleanExpression)
        {
            // Outer brackets are removed first so that an expression wrapped whole, such as
            // (X1+X2), still splits into X1 and X2 instead of staying one term.
            strBooleanExpression = RemoveTwoEndParentheses(strBooleanExpression);
            List<string> result = new List<string>();
            bool isAddNewString = false;
            int leftparentheses = 0;
            int rightparentheses = 0;
            int tempIndex = 0;
            // Splits at each '+' at bracket depth zero; a '+' inside brackets stays in its term.
            // The last character is left out of the scan and the text after the last split is
            // added after the loop. Example: X1+X2*(X3+X4) gives X1 and X2*(X3+X4).
            for (int i = 0; i < strBooleanExpression.Length - 1; i++)
            {
                if (strBooleanExpression[i] == '(')
                {
                    leftparentheses++;
                }
                if (strBooleanExpression[i] == ')')
                {
                    rightparentheses++;
                }
                if (leftparentheses > rightparentheses)
                {
                    isAddNewString = false;
                }
                else
                {
                    isAddNewString = true;
                }

                if (strBooleanExpression[i] == '+' && isAddNewString)
                {
                    // tempIndex holds the position of the previous splitting '+', or 0 before the
                    // first one; a non-zero value means the next term starts one past that '+'.
                    if (tempIndex > 0)
                    {
                        result.Add(strBooleanExpression.Substring(tempIndex + 1, i - tempIndex - 1));
                    }
                    else
                    {
                        result.Add(strBooleanExpression.Substring(tempIndex, i - tempIndex));
                    }
                    tempIndex = i;
                }
            }
            // Adds the final term, or the whole string when no top-level '+' was found, so the
            // list has at least one element.
            if (tempIndex > 0)
            {
                result.Add(strBooleanExpression.Substring(tempIndex + 1, strBooleanExpression.Length - tempIndex - 1));
            }
            else
            {
                result.Add(strBooleanExpression.Substring(tempIndex, strBooleanExpression.Length - tempIndex));
            }
            return result;
        }
        /// <summary>
        /// 求一个事件的最小割集。
        /// </summary>
        public void GetCutSets(List<string> lstStrBooleanExpression)
        {
            // Each OR term of the top-level expression is expanded on its own, and all of them add
            // into the same hashSetCutSets, so minimization also works across terms.
            foreach (string strBoolean in lstStrBooleanExpression)
            {
                GetCutSets(strBoolean);
            }
        }


        public void GetCutSets(string strBooleanExpression)
        {
            // Expands the first top-level bracket group of one product term. Each inner OR term of
            // the group is ANDed with the text outside it, and AddTohashSetCutSets then stores
            // each result or, if it still has brackets, sends it back here. This mutual recursion
            // ends when no term has brackets left. Example: X1*X2*(X3+X4) becomes X1*X2*X3 and
            // X1*X2*X4.
            List<string> lstCutSets = new List<string>();
            string strExpressionForUseful = strBooleanExpression;
            int parenthesesIndex = strExpressionForUseful.IndexOf('(');
            if (parenthesesIndex > -1)      //如果有括号
            {
                // When the term starts with '(', the loop looks for the ')' that balances it,
                // counting nested brackets on the way.
                if (parenthesesIndex == 0)      //如果左括号出现在表达式的最前面
                {
                    int parenthesesLeftCount = 0;
                    int parenthesesRightCount = 0;
                    //查找第一对完整的括号，把括号内的部分按或分割，若括号外还有内容，则与括号外的部分做与运算
                    for (int i = 0; i < strExpressionForUseful.Length; i++)
                    {
                        if (strExpressionForUseful[i] == '(')
                        {
                            parenthesesLeftCount++;
                        }
                        if (strExpressionForUseful[i] == ')')
                        {
                            parenthesesRightCount++;
                        }
                        if (parenthesesLeftCount == parenthesesRightCount && (strExpressionForUseful[i] == ')'))
                        {
                            Dictionary<string, string> result = SplitExpressionInParentheses(strExpressionForUseful);
                            lstCutSets = SplitBooleanExpressionByOrGate(result["ContentInFirstPairParentheses"]);
                            // If the group is followed by more text, that text from
                            // SplitExpressionInParentheses is put in front of each inner term,
                            // e.g. (X2+X3)*X4 gives X4*X2 and X4*X3. If the group ends the string,
                            // the inner terms are kept as they are and the loop runs out by
                            // itself.
                            if (strExpressionForUseful.Length - i > 1)
                            {
                                for (int j = 0; j < lstCutSets.Count; j++)
                                {
                                    lstCutSets[j] = result["ContentOutFirstPairParentheses"] + "*" + lstCutSets[j];
                                }
                                break;
                            }
                        }
                    }
                }
                else  //如果左括号没有出现在表达式的最前面
                {
                    // For a group later in the term, the outside text is the part before the '('
                    // without its trailing '*', plus any part after the ')'. For example,
                    // X1*(X2+X3)*X4 gives outside X1*X4 and terms X1*X4*X2 and X1*X4*X3, which
                    // OrderCutSets later reorders.
                    Dictionary<string, string> result = SplitExpressionInParentheses(strExpressionForUseful);
                    lstCutSets = SplitBooleanExpressionByOrGate(result["ContentInFirstPairParentheses"]);
                    for (int i = 0; i < lstCutSets.Count; i++)
                    {
                        lstCutSets[i] = result["ContentOutFirstPairParentheses"] + "*" + lstCutSets[i];
                    }
                }
            }
            else       //如果没有括号
            {
                // A bracket-free term is already a product of events and goes straight to
                // minimization.
                lstCutSets.Add(strExpressionForUseful);
            }
            AddTohashSetCutSets(lstCutSets);
        }
        /// <summary>    
        /// 把字符串数组加到HashSetCutSets中
        /// </summary>
        /// <param name="lstStr">待添加的字符串</param>

        protected void AddTohashSetCutSets(List<string> lstStr)
        {
            // Terms that still contain brackets go back to GetCutSets for another round of
            // expansion; bracket-free ones are ordered and compared with every stored set.
            foreach (string str in lstStr)
            {
                if (str.IndexOf('(') > -1)
                {
                    GetCutSets(str);
                }
                else
                {
                    // Any exception in ordering or comparing, such as int.Parse failing on an id
                    // whose text after the first character is not a number, is caught and
                    // discarded, so that term adds nothing to the result.
                    try
                    {
                        // Ordering first makes the same set always give the same string, so a
                        // repeated set is recognised by string equality as well as by content.
                        string t = OrderCutSets(str);
                        HashSet<string> b = new HashSet<string>(t.Split('*').ToList());
                        bool isContain = true;
                        List<string> lstStrRemove = new List<string>();
                        // A candidate is dropped if it contains a stored set or equals one, and a
                        // stored set that strictly contains the candidate is marked for removal.
                        // Example: with X1*X2 stored, X1 is added and X1*X2 removed; with X1
                        // stored, X1*X2*X3 is not added.
                        foreach (string strCutSets in hashSetCutSets)
                        {
                            HashSet<string> a = new HashSet<string>(strCutSets.Split('*').ToList());
                            if (b.IsSupersetOf(a))
                            {
                                isContain = false;
                            }
                            if (b.IsSubsetOf(a) && !strCutSets.Equals(t))
                            {
                                isContain = true;
                                // Removals are collected in a list and applied after the loop,
                                // since a HashSet cannot be changed while it is being enumerated.
                                lstStrRemove.Add(strCutSets);
                            }
                            if (strCutSets.Equals(t))
                            {
                                isContain = false;
                            }
                        }
                        //如果不存在一个已加入的集合是该集合的子集，则可以把该集合加入最小割集
                        if (isContain)
                        {
                            hashSetCutSets.Add(t);
                        }
                        //在所有集合都试探过之后，删除所有的包含该集合为子集的集合
                        hashSetCutSets.ExceptWith(lstStrRemove);
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>    
        /// 把字符串数组加到HashSetCutSets中，注意，加入过程中的最小割集逻辑上存在错误
        /// </summary>
        /// <param name="lstStr">待添加的字符串</param>

        protected void AddTohashSetCutSets222(List<string> lstStr)
        {
            // Variant of AddTohashSetCutSets that compares sets as text instead of as HashSets. A
            // stored string longer than the candidate is searched for the candidate as a whole
            // '*'-delimited piece, and a shorter or equal one is searched for inside the
            // candidate.
            foreach (string str in lstStr)
            {
                if (str.IndexOf('(') > -1)
                {
                    GetCutSets(str);
                }
                else
                {
                    try
                    {
                        string strTmp = OrderCutSets(str);
                        bool isContain = true;
                        bool isToRemove = false;
                        string strTemp="";
                        foreach (string strCutSets in hashSetCutSets)
                        {
                            // 判断待添加的子集中若有相同的大集合内事件则不添加子集，并删除大集合中的该事件
                            if (strCutSets.Length > strTmp.Length)
                            {
                                // The three IndexOf tests find the candidate at the start
                                // (followed by '*'), in the middle (between '*') or at the end
                                // (after '*'). A match keeps the candidate and records that stored
                                // string; only the last such string is kept in strTemp, so at most
                                // one entry is removed per candidate.
                                if (strCutSets.IndexOf(strTmp + "*") >= 0 || strCutSets.IndexOf("*" + strTmp + "*") > 0 || strCutSets.IndexOf("*" + strTmp) > 0)
                                {
                                    isContain = true;
                                    isToRemove = true;
                                    strTemp = strCutSets;
                                }
                            }
                            else
                            {
                                // A stored string found inside the candidate clears both flags;
                                // the flags keep the outcome of whichever match came last in the
                                // loop.
                                if (strTmp.IndexOf(strCutSets + "*") >= 0 || strTmp.IndexOf("*" + strCutSets + "*") > 0 || strTmp.IndexOf("*" + strCutSets) > 0)
                                {
                                    isContain = false;
                                    isToRemove = false;
                                }
                            }
                        }
                        if (isContain)
                        {
                            // The add and the removal happen after the loop, using the saved
                            // string, so the set is not changed while it is being enumerated.
                            hashSetCutSets.Add(strTmp);
                        }
                        if (isToRemove)
                        {
                            hashSetCutSets.Remove(strTemp);
                        }

                    }
                    catch
                    {
                    }

                }
            }
        }
        /// <summary>
        /// 求一个事件的最小割集。
        /// </summary>
        /// <returns>事件树的最小割集</returns>
        public List<string> GetMiniCutSets()
        {
            //查找前先清空
            hashSetCutSets = new HashSet<string>();

            //求事件的布尔表达式
            string strBooleanExpression = GetBooleanExpressionString(this);

            //把表达式分割为或的集合
            List<string> lstStrBooleanExpression = SplitBooleanExpressionByOrGate(strBooleanExpression);

            //求最小割集
            GetCutSets(lstStrBooleanExpression);

            // The result comes from the fresh hashSetCutSets filled in the steps above; it is
            // copied into a new lstStrCutSets and sorted with CutSetComparer. The list returned is
            // that field itself, so a caller that edits it also edits the field.
            lstStrCutSets = hashSetCutSets.ToList<string>();
            lstStrCutSets.Sort(new CutSetComparer());

            return lstStrCutSets;
        }
        /// <summary>
        /// Minimal path sets are found as the minimal cut sets of the dual tree, in which AND and
        /// OR are swapped. The dual top event has its own hashSetCutSets, so this call leaves this
        /// object's cut-set fields as they were. Example: cut sets X1 and X2*X3 give the dual
        /// expression X1*(X2+X3), whose cut sets X1*X2 and X1*X3 are the path sets.
        /// </summary>
        public List<string> GetMiniPathSets()
        {
            TalroTor.FtaTopEvent successTopEvent = CreateSuccessTopEvent();

            //求事件的布尔表达式
            string strBooleanExpression = GetBooleanExpressionString(successTopEvent);

            //把表达式分割为或的集合
            List<string> lstStrBooleanExpression = SplitBooleanExpressionByOrGate(strBooleanExpression);

            //求最小割集
            successTopEvent.GetCutSets(lstStrBooleanExpression);

            //求成功树的最小割集
            List<string> successTopEventMiniCutSets = successTopEvent.hashSetCutSets.ToList<string>();
            //是把事件按字母顺序排序
            successTopEventMiniCutSets.Sort();

            // Sorted with the default string comparer rather than CutSetComparer, so X10 can come
            // before X2.
            return successTopEventMiniCutSets;
        }
        /// <summary>
        /// 判断一个集合是否包含另一个。
        /// </summary>
        /// <param name="stra">集合A</param>
        /// <param name="strb">集合B</param>
        /// <returns>集合A是否包含另一个集合B</returns>
        private bool IsSetAOverContainSetB(string stra, string strb)
        {
            // True when every event of strb also appears in stra, i.e. B is a subset of A; equal
            // sets give true. Example: stra X1*X2*X3 with strb X1*X3 gives true, while strb X1*X4
            // returns false at X4.
            string[] arrStra = GetEventArrayFromCutSet(stra);
            string[] arrStrb = GetEventArrayFromCutSet(strb);

            for (int i = 0; i < arrStrb.Length; i++)
            {
                if (!arrStra.Contains(arrStrb[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 将割集内的事件按照编号中的数字从小到大排序
        /// </summary>
        /// <param name="strCutSets">用“*”连接的割集</param>
        /// <returns>重新排序的割集</returns>
        public string OrderCutSets(string strCutSets)
        {
            // Splits on '*', keys each id by the integer after its first character and rebuilds
            // the string from a SortedDictionary, so ids come out in ascending number: X3*X12*X1
            // gives X1*X3*X12. An id whose number is already present is skipped, so X2*X1*X2 gives
            // X1*X2. That is what lets joined cut sets count a shared event once.
            string reorderCutSets = "";
            //如果割集中包含运算符，则按从小到大重排割集内事件
            if (strCutSets.Contains('*'))
            {
                SortedDictionary<int, string> dicNumID = new SortedDictionary<int, string>();
                int i = 0;
                int tempindex = 0;
                string str2 = "";
                // The scan stops before the last character and the final id is taken after the
                // loop, from just past the last '*'; the i > tempindex test skips a '*' at the
                // very start.
                while (i < strCutSets.Length - 1)
                {
                    if (strCutSets[i] == '*' && i > tempindex)
                    {
                        if (tempindex == 0)
                        {
                            str2 = strCutSets.Substring(0, i - tempindex);
                        }
                        else
                        {
                            str2 = strCutSets.Substring(tempindex + 1, i - tempindex - 1);
                        }

                        // int.Parse throws when the text after the first character is not an
                        // integer, and the exception leaves this method without a result.
                        if (!dicNumID.ContainsKey(int.Parse(str2.Substring(1))))
                        {
                            dicNumID.Add(int.Parse(str2.Substring(1)), str2);
                        }
                        tempindex = i;
                    }
                    i++;
                }
                str2 = strCutSets.Substring(tempindex + 1, strCutSets.Length - tempindex - 1);
                if (!dicNumID.ContainsKey(int.Parse(str2.Substring(1))))
                {
                    dicNumID.Add(int.Parse(str2.Substring(1)), str2);
                }

                List<string> lst = new List<string>(dicNumID.Values);
                foreach (string str in lst)
                {
                    reorderCutSets += str + '*';
                }
                reorderCutSets = reorderCutSets.Substring(0, reorderCutSets.Length - 1);
            }
            //如果割集中没有包含运算符，即为单事件割集，则原样返回
            else
            {
                // A single id has no '*' and is returned without parsing, so its format is not
                // checked here.
                reorderCutSets = strCutSets;
            }
            return reorderCutSets;
        }

        /// <summary>
        /// 把表达式分离为括号外和括号内两部分。
        /// </summary>
        /// <param name="str">待分离的字符串</param>
        /// <returns>已分离的key/value对</returns>

        private Dictionary<string, string> SplitExpressionInParentheses(string str)
        {
            // Returns the first top-level bracket group under ContentInFirstPairParentheses,
            // brackets included, and the rest of the term joined by '*' under
            // ContentOutFirstPairParentheses. The outside part leaves out the character just
            // before the '(' and just after the ')', so an operator is expected on each side of
            // the group. Example: X1*(X2+X3)*X4 gives in (X2+X3) and out X1*X4.
            Dictionary<string, string> result = new Dictionary<string, string>();
            bool isOver = false;
            int leftParentheses = 0;
            int rightParentheses = 0;
            int imagLeftParentheses = 0;
            int imagRightParentheses = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '(')
                {
                    imagLeftParentheses++;
                    if (isOver == false)
                    {
                        leftParentheses = i;
                    }
                }
                if (str[i] == ')')
                {
                    rightParentheses = i;
                    // A ')' closes a top-level group when isOver is set and exactly one bracket is
                    // still open before this one is counted; the first such group fills both keys
                    // and the method returns.
                    if (isOver == true && imagLeftParentheses - imagRightParentheses == 1)
                    {
                        if (leftParentheses == 0)
                        {
                            if (rightParentheses < str.Length - 1)
                            {
                                result.Add("ContentOutFirstPairParentheses", str.Substring(rightParentheses + 1 + 1));
                                result.Add("ContentInFirstPairParentheses", str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                            }
                            else
                            {
                                result.Add("ContentOutFirstPairParentheses", "");
                                result.Add("ContentInFirstPairParentheses", str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                            }
                        }
                        else
                        {
                            if (rightParentheses < str.Length - 1)
                            {
                                result.Add("ContentOutFirstPairParentheses", str.Substring(0, leftParentheses - 1) + '*' + str.Substring(rightParentheses + 1 + 1));
                                result.Add("ContentInFirstPairParentheses", str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                            }
                            else
                            {
                                result.Add("ContentOutFirstPairParentheses", str.Substring(0, leftParentheses - 1));
                                result.Add("ContentInFirstPairParentheses", str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                            }
                        }
                        if (result.Count == 2)
                        {
                            return result;
                        }
                    }
                    imagRightParentheses++;
                }
                if (imagLeftParentheses > imagRightParentheses || (imagLeftParentheses == imagRightParentheses && str[i] == ')'))
                {
                    isOver = true;
                }
                else
                {
                    isOver = false;
                }
            }

            // Without a complete top-level group the dictionary comes back empty; GetCutSets only
            // calls this for terms containing '(' and then reads both keys.
            return result;
        }

        /// <summary>
        /// 把完整的带有括号的割集表达式中的括号右移至割集的最后。
        /// </summary>
        /// <param name="str">待移动的字符串</param>
        /// <returns>把括号移到最末端的字符串</returns>

        public string MoveParenthesesRightMost(string str)
        {
            // Rebuilds a product term so that its top-level bracket groups come last: bracket-free
            // parts are collected in newStr and each group in lstStr, then the groups are appended
            // with '*'. For example, (X2+X3)*X4 becomes X4*(X2+X3), and a string without brackets
            // comes back unchanged.
            List<string> lstStr = new List<string>();
            string newStr = "";
            bool isOver = false;
            int leftParentheses = 0;
            int rightParentheses = 0;
            int imagLeftParentheses = 0;
            int imagRightParentheses = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '(')
                {
                    imagLeftParentheses++;
                    if (isOver == false)
                    {
                        // A gap of more than two characters between the previous ')' (or the
                        // start) and this '(' means there is text outside the groups; that text,
                        // without the operators next to the brackets, goes into newStr.
                        leftParentheses = i;
                        //如果左括号不是出现在第一个位置，即括号外还存在至少一个字符
                        if (leftParentheses - rightParentheses > 2)
                        {
                            //如果右括号为0，说明括号外是从割集的第一个字符开始的
                            if (rightParentheses == 0)
                            {
                                newStr = newStr + str.Substring(rightParentheses, i - 1);
                            }
                            else
                            {
                                newStr = newStr + str.Substring(rightParentheses + 1 + 1, leftParentheses - rightParentheses - 2 - 2);
                            }
                        }
                    }
                }
                if (str[i] == ')')
                {
                    rightParentheses = i;
                    if (isOver == true && imagLeftParentheses - imagRightParentheses == 1)
                    {
                        if (leftParentheses == 0)
                        {
                            lstStr.Add(str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                        }
                        else
                        {
                            lstStr.Add(str.Substring(leftParentheses, rightParentheses - leftParentheses + 1));
                        }
                    }
                    imagRightParentheses++;
                }
                if (imagLeftParentheses > imagRightParentheses || (imagLeftParentheses == imagRightParentheses && str[i] == ')'))
                {
                    isOver = true;
                }
                else
                {
                    isOver = false;
                }
            }

            // rightParentheses still 0 means no ')' was seen, so the whole string is kept;
            // otherwise the text after the last ')' and the character following it is added.
            if (rightParentheses == 0)
            {
                newStr = newStr + str;
            }
            else if (rightParentheses < str.Length - 1)
            {
                newStr = newStr + str.Substring(rightParentheses + 1 + 1);
            }
            foreach (string tmpstr in lstStr)
            {
                if (newStr.Length == 0)
                {
                    newStr = tmpstr;
                }
                else
                {
                    newStr = newStr + '*' + tmpstr;
                }
            }
            // The rebuilt string is processed again for as long as MoveParenthesesRight reports
            // true for it.
            if (MoveParenthesesRight(newStr))
            {
                return MoveParenthesesRightMost(newStr);

            }
            else
            {
                return newStr;
            }

        }

        /// <summary>
        /// 判断某字符串是否通过移动表达式中的括号来简化表达式。
        /// </summary>
        /// <param name="strOutParentheses">待处理的字符串</param>
        /// <returns>是否可以进行进一步的简化</returns>

        private bool MoveParenthesesRight(string strOutParentheses)
        {
            // One left-to-right scan tracking the number of '(' seen, the index of the latest ')'
            // (held in both rightParenthese and rightParentheseX) and the index of the latest 'X'
            // or 'x'. It stops with true the first time the test below holds and otherwise returns
            // false, which includes any string with no ')'.
            bool isCanMoveRight = false;
            //重配的最末端的右括号索引
            int rightParenthese = 0;
            int rightParentheseX = 0;
            int leftParentheses = 0;
            int x = 0;
            for (int i = 0; i < strOutParentheses.Length; i++)
            {
                if (strOutParentheses[i] == '(')
                {
                    leftParentheses++;
                }
                if (strOutParentheses[i] == ')')
                {
                    rightParenthese = i;
                    rightParentheseX = i;
                }
                if (strOutParentheses[i] == 'X' || strOutParentheses[i] == 'x')
                {
                    x = i;
                }
                if (rightParentheseX > 0 && leftParentheses == rightParentheseX && x > rightParenthese)
                {
                    isCanMoveRight = true;
                    break;
                }
            }
            return isCanMoveRight;

        }

        /// <summary>
        /// 求成功树顶事件。
        /// </summary>
        /// <returns>成功树顶事件对象</returns>
        public TalroTor.FtaTopEvent CreateSuccessTopEvent()
        {
            // Builds a new tree of fresh objects with the same ids and names as this one, each AND
            // gate turned into OR and each OR into AND; a gate of any other type keeps the new
            // object's own setting. This object's nodes are only read.
            TalroTor.FtaTopEvent successTopEvent = new TalroTor.FtaTopEvent();
            // Ids and names are copied so that the dual tree's sets name the same events and can
            // be priced through this object's allUniqueBasicEvents.
            successTopEvent.EventId = this.EventId;
            successTopEvent.EventName = this.EventName;
            if (this.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
            {
                successTopEvent.Gate.FtaLogicGateType = FtaLogicGateType.OrGate;
            }
            if (this.Gate.FtaLogicGateType == FtaLogicGateType.OrGate)
            {
                successTopEvent.Gate.FtaLogicGateType = FtaLogicGateType.AndGate;
            }
            // Each middle child is copied with its whole subtree by CreateSuccessMiddleEvent, then
            // the basic children are copied as plain id and name pairs.
            foreach (FtaMiddleEvent middleObj in GetMiddleEvents())
            {
                FtaMiddleEvent successMiddleObj = new FtaMiddleEvent();
                successMiddleObj.EventId = middleObj.EventId;
                successMiddleObj.EventName = middleObj.EventName;
                if (middleObj.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                {
                    successMiddleObj.Gate.FtaLogicGateType = FtaLogicGateType.OrGate;
                }
                if (middleObj.Gate.FtaLogicGateType == FtaLogicGateType.OrGate)
                {
                    successMiddleObj.Gate.FtaLogicGateType = FtaLogicGateType.AndGate;
                }
                // The parent link is set on every copied middle event because
                // GetBooleanExpressionString reads ParentEvent.Gate of an OR middle event when
                // deciding on brackets.
                successMiddleObj.ParentEvent = successTopEvent;
                successTopEvent.AddMiddleEvent(successMiddleObj);
                CreateSuccessMiddleEvent(successMiddleObj, middleObj);
            }
            foreach (FtaBasicEvent basicObj in GetBasicEvents())
            {
                FtaBasicEvent successBasicObj = new FtaBasicEvent();
                successBasicObj.EventId = basicObj.EventId;
                successBasicObj.EventName = basicObj.EventName;
                successBasicObj.ParentEvent = successTopEvent;
                successTopEvent.AddBasicEvent(successBasicObj);
            }
            // The distinct basic events are copied with id and name only, without probability; the
            // dual tree is only used to find path sets, and their probabilities are computed by
            // this object.
            foreach (FtaBasicEvent basicObj in allUniqueBasicEvents)
            {
                FtaBasicEvent successBasicObj = new FtaBasicEvent();
                successBasicObj.EventId = basicObj.EventId;
                successBasicObj.EventName = basicObj.EventName;
                successTopEvent.allUniqueBasicEvents.Add(successBasicObj);
            }
            return successTopEvent;
        }

        /// <summary>
        /// 求成功树的中间事件。
        /// </summary>
        /// <param name="ftaParentMiddleEvent">成功树的中间事件对象</param>
        /// <param name="OldFtaMiddleEvent">故障树的中间事件对象</param>
        public void CreateSuccessMiddleEvent(FtaMiddleEvent ftaParentMiddleEvent, FtaMiddleEvent OldFtaMiddleEvent)
        {
            // Copies the children of OldFtaMiddleEvent under ftaParentMiddleEvent with swapped
            // gates, middle children first and then basic ones, linking each copy to its new
            // parent.
            foreach (FtaMiddleEvent middleObj in OldFtaMiddleEvent.GetMiddleEvents())
            {
                FtaMiddleEvent successMiddleObj = new FtaMiddleEvent();
                successMiddleObj.EventId = middleObj.EventId;
                successMiddleObj.EventName = middleObj.EventName;
                if (middleObj.Gate.FtaLogicGateType == FtaLogicGateType.AndGate)
                {
                    successMiddleObj.Gate.FtaLogicGateType = FtaLogicGateType.OrGate;
                }
                if (middleObj.Gate.FtaLogicGateType == FtaLogicGateType.OrGate)
                {
                    successMiddleObj.Gate.FtaLogicGateType = FtaLogicGateType.AndGate;
                }
                successMiddleObj.ParentEvent = ftaParentMiddleEvent;
                ftaParentMiddleEvent.AddMiddleEvent(successMiddleObj);
                // Recursion copies each middle subtree: the call handles the inner node's middle
                // children and then its basic children.
                CreateSuccessMiddleEvent(successMiddleObj, middleObj);
            }

            foreach (FtaBasicEvent basicObj in OldFtaMiddleEvent.GetBasicEvents())
            {
                FtaBasicEvent successBasicObj = new FtaBasicEvent();
                successBasicObj.EventId = basicObj.EventId;
                successBasicObj.EventName = basicObj.EventName;
                successBasicObj.ParentEvent = ftaParentMiddleEvent;
                ftaParentMiddleEvent.AddBasicEvent(successBasicObj);
            }
        }

        /// <summary>
        /// 检查指定的顶事件的结构是否合理，要求基本事件至少有两个。
        /// </summary>
        /// <param name="ftaTmEvent">故障树的顶事件对象</param>
        /// <returns>故障树结构是否合理</returns>
        public string CheckFtaStructure(FtaTmEvent ftaTmEvent)
        {
            // Returns one id:name entry for each top or middle event with fewer than two children
            // in total, or an empty string when there is none. A reported node is not searched
            // further, so a lone middle child under it is not checked itself.
            string strChecking = "";
            //第一步，检查顶事件包含的底事件和中间事件是否小于2个
            if (ftaTmEvent.GetBasicEvents().Count + ftaTmEvent.GetMiddleEvents().Count < 2)
            {
                strChecking = strChecking + ftaTmEvent.EventId + ":" + ftaTmEvent.EventName + "；";
            }
            //第二步，如果没有小于2个事件的，则一级一级向下检查
            else
            {
                // Only middle children are descended into, since basic events have no children to
                // check.
                foreach (FtaMiddleEvent middleObj in ftaTmEvent.GetMiddleEvents())
                {
                    strChecking += CheckFtaStructure(middleObj);
                }
            }
            return strChecking;
        }



        /// <summary>
        /// 通过最小割集求顶事件的发生概率。
        /// </summary>
        /// <param name="lstMiniCutSets">事件的最小割集 </param>
        /// <returns>事件顶事件的发生概率</returns>
        public decimal GetTopEventProbilityByMiniCutSets(List<string> lstMiniCutSets)
        {
            // Exact top-event probability by inclusion–exclusion over the minimal cut sets: the
            // sum of the single cut-set products, minus those of every pair, plus every triple,
            // and so on. For n cut sets that is 2^n - 1 terms, which is why the callers pick the
            // shorter of the cut-set and path-set lists.
            RankCombination rankCombination = new RankCombination();
            decimal TopEventProbility = 0.0m;
            foreach (string cutSets in lstMiniCutSets)
            {
                TopEventProbility += CalculateProbilityByCutSets(cutSets);
            }
            // With fewer than two sets there are no correction terms. Otherwise each int[] from
            // rankCombination.combine is used as a list of indexes into lstMiniCutSets, and the
            // sets it names are joined with '*' to stand for their joint occurrence.
            if (lstMiniCutSets.Count >= 2)
            {
                string strCutSets = "";
                int[] arrIntCutSets = new int[lstMiniCutSets.Count];
                for (int a = 0; a < lstMiniCutSets.Count; a++)
                {
                    arrIntCutSets[a] = a;
                }
                // a is the group size, from pairs up to all cut sets together.
                for (int a = 2; a <= lstMiniCutSets.Count; a++)
                {
                    foreach (int[] list in rankCombination.combine(arrIntCutSets, a))
                    {
                        strCutSets = "";
                        for (int b = 0; b < list.Length; b++)
                        {
                            if (b == 0)
                            {
                                strCutSets += lstMiniCutSets[list[b]];
                            }
                            else
                            {
                                strCutSets = strCutSets + '*' + lstMiniCutSets[list[b]];
                            }
                        }
                        // OrderCutSets drops repeated ids, so an event shared by two cut sets is
                        // multiplied in once: X1*X2 with X1*X3 becomes X1*X2*X3. The sign
                        // (-1)^(a-1), plus for odd group sizes, is built as a double, turned into
                        // the text 1 or -1 and parsed as a decimal. Example: cut sets X1 and X2*X3
                        // with probabilities 0.1, 0.2, 0.5 give 0.1 + 0.1 - 0.01 = 0.19.
                        TopEventProbility = TopEventProbility + decimal.Parse(Math.Pow(-1, a - 1).ToString()) * CalculateProbilityByCutSets(OrderCutSets(strCutSets));
                    }
                }
            }
            return TopEventProbility;
        }
        /// <summary>
        /// 求事件的概率重要度。
        /// </summary>
        /// <param name="lstMiniCutSets">事件的最小割集 </param>
        public void CalculateProbilityImportanceDegreeByMiniCutSets(List<string> lstMiniCutSets)
        {
            // For each distinct basic event, differentiates the inclusion–exclusion sum of
            // GetTopEventProbilityByMiniCutSets with respect to that event's probability, term by
            // term. DifferentiateString turns each term into 0 if the event is absent, 1 if it is
            // the whole term, or the product of the other events.
            RankCombination rankCombination = new RankCombination();
            decimal probilityImportanceDegree = 0.0m;
            foreach (TalroTor.FtaBasicEvent basicObj in allUniqueBasicEvents)
            {
                probilityImportanceDegree = 0.0m;
                foreach (string cutSets in lstMiniCutSets)
                {
                    probilityImportanceDegree += CalculateProbilityByCutSets(DifferentiateString(cutSets, basicObj.EventId));
                }
                // The correction terms use the same group enumeration and signs as the top-event
                // sum, each group joined and ordered before it is differentiated.
                if (lstMiniCutSets.Count >= 2)
                {
                    string strCutSets = "";
                    int[] arrIntCutSets = new int[lstMiniCutSets.Count];
                    for (int a = 0; a < lstMiniCutSets.Count; a++)
                    {
                        arrIntCutSets[a] = a;
                    }
                    for (int a = 2; a <= lstMiniCutSets.Count; a++)
                    {
                        foreach (int[] list in rankCombination.combine(arrIntCutSets, a))
                        {
                            strCutSets = "";
                            for (int b = 0; b < list.Length; b++)
                            {
                                if (b == 0)
                                {
                                    strCutSets += lstMiniCutSets[list[b]];
                                }
                                else
                                {
                                    strCutSets = strCutSets + '*' + lstMiniCutSets[list[b]];
                                }
                            }
                            // Example with cut sets X1 and X2*X3 and probabilities 0.1, 0.2, 0.5,
                            // for X2: X1 gives 0, X2*X3 gives X3 = 0.5, and the pair X1*X2*X3
                            // gives minus X1*X3 = -0.05, so the result is 0.45.
                            probilityImportanceDegree = probilityImportanceDegree + decimal.Parse(Math.Pow(-1, a - 1).ToString()) * CalculateProbilityByCutSets(DifferentiateString(OrderCutSets(strCutSets), basicObj.EventId));
                        }
                    }
                }
                // Stored on the copy in allUniqueBasicEvents, where
                // CalculateCriticalImportanceDegree and
                // GetBasicEventProbilityImportanceDegreeListString read it.
                basicObj.ProbilityImportanceDegree = probilityImportanceDegree;
            }

        }
        /// <summary>
        /// 求事件的概率重要度。
        /// </summary>
        /// <param name="lstMiniPathSets">事件的最小路集 </param>
        public void CalculateProbilityImportanceDegreeByMiniPathSets(List<string> lstMiniPathSets)
        {

            // Same derivative taken from the path-set form of the top probability, 1 minus the sum
            // of each path set's all-absent product plus the pairs and so on. The derivative of a
            // product of (1 - q) factors is minus the product of the others, which
            // CalculateProbilityForImportanceDegreeByPathSets returns; hence the -= for single
            // sets and the sign (-1)^a for groups.
            RankCombination rankCombination = new RankCombination();
            decimal probilityImportanceDegree = 0.0m;
            foreach (TalroTor.FtaBasicEvent basicObj in allUniqueBasicEvents)
            {
                probilityImportanceDegree = 0.0m;
                foreach (string cutSets in lstMiniPathSets)
                {
                    probilityImportanceDegree -= CalculateProbilityForImportanceDegreeByPathSets(DifferentiateString(cutSets, basicObj.EventId));
                }
                if (lstMiniPathSets.Count >= 2)
                {
                    string strCutSets = "";
                    int[] arrIntCutSets = new int[lstMiniPathSets.Count];
                    for (int a = 0; a < lstMiniPathSets.Count; a++)
                    {
                        arrIntCutSets[a] = a;
                    }
                    for (int a = 2; a <= lstMiniPathSets.Count; a++)
                    {
                        foreach (int[] list in rankCombination.combine(arrIntCutSets, a))
                        {
                            strCutSets = "";
                            for (int b = 0; b < list.Length; b++)
                            {
                                if (b == 0)
                                {
                                    strCutSets += lstMiniPathSets[list[b]];
                                }
                                else
                                {
                                    strCutSets = strCutSets + '*' + lstMiniPathSets[list[b]];
                                }
                            }
                            // Example with path sets X1*X2 and X1*X3 and probabilities 0.1, 0.2,
                            // 0.5, for X2: X1*X2 gives -0.9, subtracted to 0.9; X1*X3 gives 0; the
                            // pair, ordered to X1*X2*X3, gives -(0.9*0.5) = -0.45 with sign plus,
                            // so 0.45, as from the cut sets.
                            probilityImportanceDegree = probilityImportanceDegree + decimal.Parse(Math.Pow(-1, a).ToString()) * CalculateProbilityForImportanceDegreeByPathSets(DifferentiateString(OrderCutSets(strCutSets), basicObj.EventId));
                        }
                    }
                }
                basicObj.ProbilityImportanceDegree = probilityImportanceDegree;
            }

        }
        /// <summary>
        /// 求事件的概率重要度
        /// </summary>
        public void CalculateProbilityImportanceDegree()
        {
            // Both lists are computed and the shorter one is used, cut sets on a tie, since the
            // inclusion–exclusion work grows as 2^n in the list length. GetMiniCutSets also resets
            // hashSetCutSets and lstStrCutSets along the way.
            List<string> lstHashSetCutSets = GetMiniCutSets();
            List<string> lstHashSetSuccessCutSets = GetMiniPathSets();

            if (lstHashSetCutSets.Count <= lstHashSetSuccessCutSets.Count)
            {
                CalculateProbilityImportanceDegreeByMiniCutSets(lstHashSetCutSets);
            }
            else
            {
                CalculateProbilityImportanceDegreeByMiniPathSets(lstHashSetSuccessCutSets);
            }

        }

        /// <summary>
        /// Critical importance of each distinct basic event is its probability divided by the top
        /// probability, times its probability importance, with both inputs from the same list, cut
        /// sets or path sets, whichever is shorter. Example: q = 0.2, top 0.19 and importance 0.45
        /// give about 0.474.
        /// </summary>
        public void CalculateCriticalImportanceDegree()
        {

            List<string> lstHashSetCutSets = GetMiniCutSets();
            List<string> lstHashSetSuccessCutSets = GetMiniPathSets();

            decimal topEventProbility = 0.0m;
            if (lstHashSetCutSets.Count <= lstHashSetSuccessCutSets.Count)
            {
                topEventProbility = GetTopEventProbilityByMiniCutSets(lstHashSetCutSets);
                CalculateProbilityImportanceDegreeByMiniCutSets(lstHashSetCutSets);
            }
            else
            {
                topEventProbility = GetTopEventProbilityByMiniPathSets(lstHashSetSuccessCutSets);
                CalculateProbilityImportanceDegreeByMiniPathSets(lstHashSetSuccessCutSets);
            }
            foreach (TalroTor.FtaBasicEvent basicObj in allUniqueBasicEvents)
            {
                // With a top probability of zero the division is skipped, and each event keeps
                // whatever CriticalImportanceDegree it had before.
                if (topEventProbility > 0.0m)
                {
                    basicObj.CriticalImportanceDegree = basicObj.Probability / topEventProbility * basicObj.ProbilityImportanceDegree;
                }
            }

        }
        /// <summary>
        /// 获取所有事件的关键重要度
        /// </summary>
        /// <returns>返回由字符串组成的数组</returns>
        public List<string> GetBasicEventCriticalImportanceDegreeListString()
        {
            // Lists the distinct basic events from highest to lowest critical importance as
            // id(value); LINQ ordering is stable, so events with equal values keep their order in
            // allUniqueBasicEvents.
            var query = from item in allUniqueBasicEvents
                        orderby item.CriticalImportanceDegree descending
                        select item;
            List<string> lstStr = new List<string>();
            foreach (TalroTor.FtaBasicEvent a in query)
            {
                lstStr.Add(a.EventId + "(" + a.CriticalImportanceDegree.ToString() + ")");
            }
            return lstStr;
        }
        /// <summary>
        /// 获取所有事件的概率重要度
        /// </summary>
        /// <returns>返回由字符串组成的数组</returns>
        public List<string> GetBasicEventProbilityImportanceDegreeListString()
        {
            // Same listing for probability importance, e.g. X2(0.45) from the worked example
            // above.
            var query = from item in allUniqueBasicEvents
                        orderby item.ProbilityImportanceDegree descending
                        select item;
            List<string> lstStr = new List<string>();
            foreach (TalroTor.FtaBasicEvent a in query)
            {
                lstStr.Add(a.EventId + "(" + a.ProbilityImportanceDegree.ToString() + ")");
            }
            return lstStr;
        }

        /// <summary>
        /// 求出表达式中，除去某个事件后，剩余事件的表达式。
        /// </summary>
        /// <param name="strSets">待处理的字符串</param>
        /// <param name="strEventId">要排除字符</param>
        /// <returns>除去后的表达式</returns>
        private string DifferentiateString(string strSets, string strEventId)
        {
            // Turns one product term into its partial derivative with respect to strEventId: 0
            // when the event is absent, 1 when it is the only member, otherwise the other ids
            // joined by '*'. Example: X1*X2*X3 with X2 gives X1*X3. List.Remove takes out only the
            // first match, which is enough because the terms passed in were ordered, and so
            // de-duplicated, by OrderCutSets.
            string returnString = "";
            List<string> lstCutSetsString = GetEventListFromCutSet(strSets);
            if (lstCutSetsString.Contains(strEventId))
            {
                if (lstCutSetsString.Count == 1)
                {
                    returnString = "1";
                }
                else
                {
                    lstCutSetsString.Remove(strEventId);
                    int i = 0;
                    foreach (string str in lstCutSetsString)
                    {
                        if (i == 0)
                        {
                            returnString += str;
                        }
                        else
                        {
                            returnString += "*" + str;
                        }
                        i++;
                    }
                }
            }
            else
            {
                returnString = "0";
            }
            return returnString;
        }
        /// <summary>
        /// 求顶事件发生的概率
        /// </summary>
        /// <returns>事件顶事件的发生概率</returns>
        public decimal GetTopEventProbility()
        {
            // Picks between the cut-set and path-set forms by list length, cut sets on a tie, the
            // same way as the importance methods.
            List<string> lstHashSetCutSets = GetMiniCutSets();
            List<string> lstHashSetSuccessCutSets = GetMiniPathSets();
            decimal topEventProbility = 0.0m;
            if (lstHashSetCutSets.Count <= lstHashSetSuccessCutSets.Count)
            {
                topEventProbility = GetTopEventProbilityByMiniCutSets(lstHashSetCutSets);
            }
            else
            {
                topEventProbility = GetTopEventProbilityByMiniPathSets(lstHashSetSuccessCutSets);
            }
            return topEventProbility;
        }

        /// <summary>
        /// The top event does not occur exactly when all events of some path set are absent, so P =
        /// 1 - sum of Q over single path sets + sum over pairs - ..., where Q is the product of (1
        /// - q) over a set's events. Example: path sets X1*X2 and X1*X3 with probabilities 0.1,
        /// 0.2, 0.5 give 1 - 0.72 - 0.45 + 0.36 = 0.19.
        /// </summary>
        public decimal GetTopEventProbilityByMiniPathSets(List<string> lstMiniPathSets)
        {
            RankCombination rankCombination = new RankCombination();
            decimal TopEventProbility = 1.0m;
            foreach (string cutSets in lstMiniPathSets)
            {
                TopEventProbility -= CalculateProbilityByPathSets(cutSets);
            }
            if (lstMiniPathSets.Count >= 2)
            {
                string strCutSets = "";
                int[] arrIntCutSets = new int[lstMiniPathSets.Count];
                for (int a = 0; a < lstMiniPathSets.Count; a++)
                {
                    arrIntCutSets[a] = a;
                }
                for (int a = 2; a <= lstMiniPathSets.Count; a++)
                {
                    foreach (int[] list in rankCombination.combine(arrIntCutSets, a))
                    {
                        strCutSets = "";
                        for (int b = 0; b < list.Length; b++)
                        {
                            if (b == 0)
                            {
                                strCutSets += lstMiniPathSets[list[b]];
                            }
                            else
                            {
                                strCutSets = strCutSets + '*' + lstMiniPathSets[list[b]];
                            }
                        }
                        // Joining path sets and ordering the result gives the union of their
                        // events, whose all-absent product is the joint term; the sign (-1)^a is
                        // plus for pairs and minus for triples.
                        TopEventProbility = TopEventProbility + decimal.Parse(Math.Pow(-1, a).ToString()) * CalculateProbilityByPathSets(OrderCutSets(strCutSets));
                    }
                }
            }
            return TopEventProbility;
        }



        /// <summary>
        /// 通过基本事件的编号查找相同编号的基本事件对象。
        /// </summary>
        /// <param name="strEventId">要查找的基本事件编号</param>
        /// <returns>找到的基本事件对象</returns>
        public FtaBasicEvent GetBasicEventFromAllUniqueBasicEvents(string strEventId)
        {
            // A null list is replaced by an empty one so that the search returns null instead of
            // throwing. The search is linear by EventId; the first match is returned, and null
            // when the id is absent.
            if (allUniqueBasicEvents == null)
            {
                allUniqueBasicEvents = new List<FtaBasicEvent>();
            }
            foreach (FtaBasicEvent basicObj in allUniqueBasicEvents)
            {
                if (basicObj.EventId == strEventId)
                {
                    return basicObj;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过中间事件的编号查找相同编号的中间事件对象。
        /// </summary>
        /// <param name="strEventId">要查找的中间事件编号</param>
        /// <returns>找到的中间事件对象</returns>
        public FtaMiddleEvent GetMiddleEventFromAllUniqueMiddleEvents(string strEventId)
        {
            // Same null guard and linear search as for basic events, over the distinct middle
            // events.
            if (allUniqueMiddleEvents == null)
            {
                allUniqueMiddleEvents = new List<FtaMiddleEvent>();
            }
            foreach (FtaMiddleEvent middleObj in allUniqueMiddleEvents)
            {
                if (middleObj.EventId == strEventId)
                {
                    return middleObj;
                }
            }
            return null;
        }
        /// <summary>
        /// 优化算法中的求概率函数
        /// </summary>
        /// <param name="strOrderedCutSets">排序后的最小割集</param>
        /// <returns>最小割集的概率</returns>

        public decimal CalculateProbilityByCutSets(string strOrderedCutSets)
        {
            // Product of the probabilities of the events in one ordered term, looked up by id in
            // allUniqueBasicEvents. The strings 0 and 1 are the constants written by
            // DifferentiateString and give 0 and 1. Example: X1*X3 with probabilities 0.1 and 0.5
            // gives 0.05.
            decimal probility = 1.0m;
            string basicEventId = "";
            if (strOrderedCutSets == "0")
            {
                probility = 0.0m;
            }
            else if (strOrderedCutSets == "1")
            {
                probility = 1.0m;
            }
            else if (strOrderedCutSets.Contains('*'))
            {
                int i = 0;
                int tempIndex = 0;
                basicEventId = "";
                // Same token scan as OrderCutSets: each id ends at a '*', and the last one is read
                // after the loop.
                while (i < strOrderedCutSets.Length - 1)
                {
                    if (strOrderedCutSets[i] == '*' && i > tempIndex)
                    {
                        if (tempIndex == 0)
                        {
                            basicEventId = strOrderedCutSets.Substring(0, i - tempIndex);
                        }
                        else
                        {
                            basicEventId = strOrderedCutSets.Substring(tempIndex + 1, i - tempIndex - 1);
                        }

                        // An id missing from allUniqueBasicEvents makes the lookup return null and
                        // this line throw, so CreateAllUniqueBasicEvents has to have covered the
                        // whole tree before any probability is computed.
                        probility *= GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
                        tempIndex = i;
                    }
                    i++;
                }
                basicEventId = strOrderedCutSets.Substring(tempIndex + 1, strOrderedCutSets.Length - tempIndex - 1);
                probility *= GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            else
            {
                basicEventId = strOrderedCutSets;
                probility *= GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            return probility;
        }


        /// <summary>
        /// 优化算法中的求概率函数
        /// </summary>
        /// <param name="strOrderedPathSets">排序后的最小路集</param>
        /// <returns>最小路集中事件均不发生的概率</returns>
        public decimal CalculateProbilityByPathSets(string strOrderedPathSets)
        {
            // Probability that no event of one path set occurs, the product of 1 - q over its ids.
            // Example: X1*X2 with 0.1 and 0.2 gives 0.9 * 0.8 = 0.72. There are no 0 or 1 cases
            // here, as this method receives whole path sets rather than derivative terms.
            decimal probility = 1.0m;
            string basicEventId = "";
            if (strOrderedPathSets.Contains('*'))
            {
                int i = 0;
                int tempIndex = 0;
                basicEventId = "";
                while (i < strOrderedPathSets.Length - 1)
                {
                    if (strOrderedPathSets[i] == '*' && i > tempIndex)
                    {
                        if (tempIndex == 0)
                        {
                            basicEventId = strOrderedPathSets.Substring(0, i - tempIndex);
                        }
                        else
                        {
                            basicEventId = strOrderedPathSets.Substring(tempIndex + 1, i - tempIndex - 1);
                        }

                        probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
                        tempIndex = i;
                    }
                    i++;
                }
                basicEventId = strOrderedPathSets.Substring(tempIndex + 1, strOrderedPathSets.Length - tempIndex - 1);
                probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            else
            {
                basicEventId = strOrderedPathSets;
                probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            return probility;
        }

        /// <summary>
        /// 优化算法中的求概率函数
        /// </summary>
        /// <param name="strOrderedPathSets">排序后的最小路集</param>
        /// <returns>最小路集中事件均不发生的概率的相反数</returns>
        public decimal CalculateProbilityForImportanceDegreeByPathSets(string strOrderedPathSets)
        {
            // Derivative of a path set's all-absent product with respect to one event, given the
            // output of DifferentiateString: the negated product of 1 - q over the remaining ids.
            // The 0 case gives 0, and the 1 case gives -1, the derivative of 1 - q itself.
            decimal probility = 1.0m;
            string basicEventId = "";
            if (strOrderedPathSets == "0")
            {
                probility = 0.0m;
            }
            else if (strOrderedPathSets == "1")
            {
                probility = 1.0m;
            }
            else if (strOrderedPathSets.Contains('*'))
            {
                int i = 0;
                int tempIndex = 0;
                basicEventId = "";
                while (i < strOrderedPathSets.Length - 1)
                {
                    if (strOrderedPathSets[i] == '*' && i > tempIndex)
                    {
                        if (tempIndex == 0)
                        {
                            basicEventId = strOrderedPathSets.Substring(0, i - tempIndex);
                        }
                        else
                        {
                            basicEventId = strOrderedPathSets.Substring(tempIndex + 1, i - tempIndex - 1);
                        }

                        probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
                        tempIndex = i;
                    }
                    i++;
                }
                basicEventId = strOrderedPathSets.Substring(tempIndex + 1, strOrderedPathSets.Length - tempIndex - 1);
                probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            else
            {
                basicEventId = strOrderedPathSets;
                probility *= 1.0m - GetBasicEventFromAllUniqueBasicEvents(basicEventId).Probability;
            }
            // Negating here is what makes the -= and (-1)^a signs in
            // CalculateProbilityImportanceDegreeByMiniPathSets add up to the derivative of the top
            // probability.
            return -probility;
        }

        /// <summary>
        /// 根据最小割集和最小路集的数量，检测出较少的一方，计算结构重要度。
        /// </summary>
        /// <returns>结构重要度</returns>
        public string CalculateStructureImportanceDegree()
        {
            // Ranks the distinct basic events by structure importance, using the shorter of the
            // cut-set and path-set lists (cut sets on a tie), and returns a chain such as
            // I(X1)>I(X3)=I(X2), most important first.
            List<string> lstHashSetCutSets = GetMiniCutSets();
            List<string> lstHashSetPathSets = GetMiniPathSets();
            if (lstHashSetCutSets.Count > lstHashSetPathSets.Count)
            {
                lstHashSetCutSets = lstHashSetPathSets;
            }
            string strAllCutSets = "";
            foreach (string str in lstHashSetCutSets)
            {
                if (strAllCutSets == "")
                {
                    strAllCutSets = str;
                }
                else
                {
                    strAllCutSets += '*' + str;
                }
            }

            // Joining every set and ordering the result yields each distinct event once, in
            // ascending number; that is the starting order for the sort below.
            strAllCutSets = OrderCutSets(strAllCutSets);
            List<string> lstBasicEvent = GetEventListFromCutSet(strAllCutSets);
            Dictionary<string, List<string[]>> basicEventWithCutSets = new Dictionary<string, List<string[]>>();
            List<string[]> lstCutSetsArray = new List<string[]>();
            foreach (string strEventId in lstBasicEvent)
            {
                lstCutSetsArray = new List<string[]>();
                foreach (string str in lstHashSetCutSets)
                {
                    // The four patterns match the id as the whole set or as its first, a middle,
                    // or its last member, each bounded by '*' or an end, so X1 does not match
                    // inside X12*X2. For each event this collects, as arrays, every set containing
                    // it.
                    if (Regex.IsMatch(str, "^" + strEventId + "$") || Regex.IsMatch(str, "^" + "" + strEventId + "\\*") || Regex.IsMatch(str, "\\*" + "" + strEventId + "\\*") || Regex.IsMatch(str, "\\*" + "" + strEventId + "$"))
                    {
                        lstCutSetsArray.Add(GetEventArrayFromCutSet(str));
                    }
                }
                basicEventWithCutSets.Add(strEventId, lstCutSetsArray);
            }
            // Holds pairs judged equal, with the event at j as key and the event at j+1 as value
            // at the time of the comparison; only the first pair per key is kept.
            Hashtable hashtable = new Hashtable();
            // Bubble sort over adjacent pairs that moves the event judged more important towards
            // the end of lstBasicEvent. The rules below are tried in order for the events at j and
            // j+1, and each rule that decides the pair skips the rest.
            for (int i = 1; i < lstBasicEvent.Count; i++)
            {
                for (int j = 0; j < lstBasicEvent.Count - i; j++)
                {
                    bool isBasicEventExistSingal = false;
                    bool isNextBasicEventExistSingal = false;
                    for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j]].Count; k++)
                    {
                        if (basicEventWithCutSets[lstBasicEvent[j]][k].Length == 1)
                        {
                            isBasicEventExistSingal = true;
                        }
                    }
                    for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j + 1]].Count; k++)
                    {
                        if (basicEventWithCutSets[lstBasicEvent[j + 1]][k].Length == 1)
                        {
                            isNextBasicEventExistSingal = true;
                        }
                    }
                    // Rule 1: if the event at j lies in a one-event set and its neighbour does
                    // not, it moves up past it; if both do, they are recorded as equal. When only
                    // the neighbour has one, the later rules decide.
                    if (isBasicEventExistSingal == true && isNextBasicEventExistSingal == false)
                    {
                        string str = lstBasicEvent[j];
                        lstBasicEvent[j] = lstBasicEvent[j + 1];
                        lstBasicEvent[j + 1] = str;
                        continue;
                    }
                    else if (isBasicEventExistSingal == true && isNextBasicEventExistSingal == true)
                    {
                        if (!(hashtable.Contains(lstBasicEvent[j])))
                        {
                            hashtable.Add(lstBasicEvent[j], lstBasicEvent[j + 1]);
                        }
                        continue;
                    }
                    bool isSameOnlyCutSet = true;
                    // Rule 2: each event appears in exactly one set, the two sets have the same
                    // length and match id by id, i.e. the events share their only set, so they are
                    // recorded as equal. isSameOnlyCutSet is only read together with the same
                    // conditions, so its initial true has no effect when they fail.
                    if ((basicEventWithCutSets[lstBasicEvent[j]].Count == 1) && basicEventWithCutSets[lstBasicEvent[j]].Count == basicEventWithCutSets[lstBasicEvent[j + 1]].Count && basicEventWithCutSets[lstBasicEvent[j]][0].Length == basicEventWithCutSets[lstBasicEvent[j + 1]][0].Length)
                    {
                        for (int o = 0; o < basicEventWithCutSets[lstBasicEvent[j]][0].Length; o++)
                        {
                            if (basicEventWithCutSets[lstBasicEvent[j]][0][o] != basicEventWithCutSets[lstBasicEvent[j + 1]][0][o])
                            {
                                isSameOnlyCutSet = false;
                            }
                        }
                    }
                    if ((basicEventWithCutSets[lstBasicEvent[j]].Count == 1) && basicEventWithCutSets[lstBasicEvent[j]].Count == basicEventWithCutSets[lstBasicEvent[j + 1]].Count && basicEventWithCutSets[lstBasicEvent[j]][0].Length == basicEventWithCutSets[lstBasicEvent[j + 1]][0].Length && isSameOnlyCutSet == true)
                    {
                        if (!(hashtable.Contains(lstBasicEvent[j])))
                        {
                            hashtable.Add(lstBasicEvent[j], lstBasicEvent[j + 1]);
                        }
                        continue;
                    }
                    // Rule 3 applies when every set of both events has the length of the first set
                    // of the event at j.
                    bool isAllCutsCutSetsLengthEqual = true;
                    int previousLength = 0;
                    for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j]].Count; k++)
                    {
                        if (k == 0)
                        {
                            previousLength = basicEventWithCutSets[lstBasicEvent[j]][0].Length;
                        }
                        else
                        {
                            if (previousLength != basicEventWithCutSets[lstBasicEvent[j]][k].Length)
                            {
                                isAllCutsCutSetsLengthEqual = false;
                                break;
                            }
                        }
                    }
                    for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j + 1]].Count; k++)
                    {
                        if (previousLength != basicEventWithCutSets[lstBasicEvent[j + 1]][k].Length)
                        {
                            isAllCutsCutSetsLengthEqual = false;
                            break;
                        }
                    }
                    if (isAllCutsCutSetsLengthEqual == true)
                    {
                        // Under equal lengths the event found in more sets ranks higher and moves
                        // up; the count check after the swap reads the new order, and equal counts
                        // are recorded as equal.
                        if (basicEventWithCutSets[lstBasicEvent[j]].Count > basicEventWithCutSets[lstBasicEvent[j + 1]].Count)
                        {
                            string str = lstBasicEvent[j];
                            lstBasicEvent[j] = lstBasicEvent[j + 1];
                            lstBasicEvent[j + 1] = str;
                        }
                        if (basicEventWithCutSets[lstBasicEvent[j]].Count == basicEventWithCutSets[lstBasicEvent[j + 1]].Count)
                        {
                            if (!(hashtable.Contains(lstBasicEvent[j])))
                            {
                                hashtable.Add(lstBasicEvent[j], lstBasicEvent[j + 1]);
                            }
                        }
                        continue;
                    }
                    else
                    {
                        int previousminLength = 0;
                        for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j]].Count; k++)
                        {
                            if (k == 0)
                            {
                                previousminLength = basicEventWithCutSets[lstBasicEvent[j]][0].Length;
                            }
                            else
                            {
                                if (basicEventWithCutSets[lstBasicEvent[j]][k].Length < previousminLength)
                                {
                                    previousminLength = basicEventWithCutSets[lstBasicEvent[j]][k].Length;
                                }
                            }
                        }
                        int nextminLength = 0;
                        for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j + 1]].Count; k++)
                        {
                            if (k == 0)
                            {
                                nextminLength = basicEventWithCutSets[lstBasicEvent[j + 1]][0].Length;
                            }
                            else
                            {
                                if (basicEventWithCutSets[lstBasicEvent[j + 1]][k].Length < nextminLength)
                                {
                                    nextminLength = basicEventWithCutSets[lstBasicEvent[j + 1]][k].Length;
                                }
                            }
                        }
                        // Rule 4a: with the same number of sets, the event whose smallest set is
                        // shorter ranks higher and moves up.
                        if (basicEventWithCutSets[lstBasicEvent[j]].Count == basicEventWithCutSets[lstBasicEvent[j + 1]].Count && previousminLength < nextminLength)
                        {
                            string str = lstBasicEvent[j];
                            lstBasicEvent[j] = lstBasicEvent[j + 1];
                            lstBasicEvent[j + 1] = str;
                            continue;
                        }
                        else
                        {

                            double previousTotal = 0.0d;
                            double nextTotal = 0.0d;
                            for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j]].Count; k++)
                            {
                                // Rule 4b: each set of length n adds 1/2^(n-1), so shorter sets
                                // weigh more, and the larger total moves up. Example: sets of
                                // lengths 2 and 3 give 0.5 + 0.25 = 0.75, while two sets of length
                                // 2 give 1.0 and rank higher. Equal totals are recorded as equal.
                                previousTotal += 1.0d / Math.Pow(2, basicEventWithCutSets[lstBasicEvent[j]][k].Length - 1);
                            }
                            for (int k = 0; k < basicEventWithCutSets[lstBasicEvent[j + 1]].Count; k++)
                            {
                                nextTotal += 1.0d / Math.Pow(2, basicEventWithCutSets[lstBasicEvent[j + 1]][k].Length - 1);
                            }
                            if (previousTotal > nextTotal)
                            {
                                string str = lstBasicEvent[j];
                                lstBasicEvent[j] = lstBasicEvent[j + 1];
                                lstBasicEvent[j + 1] = str;
                            }
                            if (previousTotal == nextTotal)
                            {
                                if (!(hashtable.Contains(lstBasicEvent[j])))
                                {
                                    hashtable.Add(lstBasicEvent[j], lstBasicEvent[j + 1]);
                                }
                            }
                        }

                    }

                }
            }
            // Written from the end of the list, most important first: '=' when the hashtable pairs
            // the event with its lower neighbour in either direction, otherwise '>'. Example: cut
            // sets X1 and X2*X3 sort to X2, X3, X1 with X2 paired to X3, giving I(X1)>I(X3)=I(X2).
            string strStructureImportanceSequence = "";
            for (int i = lstBasicEvent.Count - 1; i > -1; i--)
            {
                if (i == 0)
                {
                    strStructureImportanceSequence = strStructureImportanceSequence + "I(" + lstBasicEvent[i] + ")";
                }
                else if ((hashtable.Contains(lstBasicEvent[i]) && hashtable[lstBasicEvent[i]].ToString() == lstBasicEvent[i - 1]) || (hashtable.Contains(lstBasicEvent[i - 1]) && hashtable[lstBasicEvent[i - 1]].ToString() == lstBasicEvent[i]))
                {
                    strStructureImportanceSequence = strStructureImportanceSequence + "I(" + lstBasicEvent[i] + ")=";
                }
                else
                {
                    strStructureImportanceSequence = strStructureImportanceSequence + "I(" + lstBasicEvent[i] + ")>";
                }

            }
            return strStructureImportanceSequence;

        }

        /// <summary>
        /// 从一个割集表达式中分离出成员列表。
        /// </summary>
        /// <param name="strCutSets">待处理事件</param>
        /// <returns>分离后的事件列表</returns>
        public List<string> GetEventListFromCutSet(string strCutSets)
        {
            // Splits a '*'-joined term into ids in their written order, keeping repeats; a term
            // with no '*' becomes a one-element list. Example: X3*X1 gives X3 then X1.
            List<string> lstString = new List<string>();
            int i = 0;
            int tempIndex = 0;
            string strEventId = "";
            if (strCutSets.Contains("*"))
            {
                while (i < strCutSets.Length - 1)
                {
                    if (strCutSets[i] == '*' && i > tempIndex)
                    {
                        if (tempIndex == 0)
                        {
                            strEventId = strCutSets.Substring(0, i - tempIndex);
                        }
                        else
                        {
                            strEventId = strCutSets.Substring(tempIndex + 1, i - tempIndex - 1);
                        }
                        lstString.Add(strEventId);
                        tempIndex = i;
                    }
                    i++;
                }
                strEventId = strCutSets.Substring(tempIndex + 1, strCutSets.Length - tempIndex - 1);
                lstString.Add(strEventId);
            }
            else
            {
                lstString.Add(strCutSets);
            }
            return lstString;
        }
        /// <summary>
        /// 从一个割集表达式中分离出成员数组。
        /// </summary>
        /// <param name="strCutSets">待处理事件</param>
        /// <returns>分离后的事件数组</returns>
        public string[] GetEventArrayFromCutSet(string strCutSets)
        {
            // Array form of the same list, used where sets are indexed by position or compared by
            // length.
            List<string> lstString = GetEventListFromCutSet(strCutSets);
            string[] arrString = new string[lstString.Count];
            int i = 0;
            foreach (string str in lstString)
            {
                arrString[i] = str;
                i++;
            }
            return arrString;
        }

        /// <summary>
        /// 求底事件没用过的最大整数。
        /// </summary>
        /// <returns>最大整数</returns>
        public string GetNextBasicEventSequence()
        {
            // Returns one more than the largest number found after the first character of any
            // distinct basic-event id, as text without a prefix: X1 and X4 give 5, and an empty
            // list gives 1. int.Parse throws if an id's remainder is not an integer.
            int intMaxSequence = 0;
            foreach (FtaBasicEvent eventObj in allUniqueBasicEvents)
            {
                if (int.Parse(eventObj.EventId.Substring(1)) > intMaxSequence)
                {
                    intMaxSequence = int.Parse(eventObj.EventId.Substring(1));
                }
            }
            return (intMaxSequence + 1).ToString();
        }

        /// <summary>
        /// 求中间事件没用过的最大整数。
        /// </summary>
        /// <returns>最大整数</returns>
        public string GetNextMiddleEventSequence()
        {
            // Same numbering over allUniqueMiddleEvents; CreateAllUniqueMiddleEvents does not add
            // the top event, so the top's id takes no part.
            int intMaxSequence = 0;
            foreach (FtaMiddleEvent eventObj in allUniqueMiddleEvents)
            {
                if (int.Parse(eventObj.EventId.Substring(1)) > intMaxSequence)
                {
                    intMaxSequence = int.Parse(eventObj.EventId.Substring(1));
                }
            }
            return (intMaxSequence + 1).ToString();
        }

        /// <summary>
        /// 求整个事故树中的唯一的中间事件。
        /// </summary>
        /// <param name="ftaTmEvent">一个顶事件或中间事件对象</param>
        public void CreateAllUniqueMiddleEvents(FtaTmEvent ftaTmEvent)
        {
            // Walks the tree below ftaTmEvent and adds a copy (id, name, gate type) of each middle
            // event whose id is not listed yet, so the first one met depth-first wins. The top
            // event itself is skipped, and the list is not cleared first, so entries from earlier
            // calls stay.
            if (allUniqueMiddleEvents == null)
            {
                allUniqueMiddleEvents = new List<FtaMiddleEvent>();
            }
            if (ftaTmEvent is FtaMiddleEvent)
            {
                if (!allUniqueMiddleEvents.Exists(item => item.EventId == ftaTmEvent.EventId))
                {
                    FtaMiddleEvent middleObj = new FtaMiddleEvent();
                    middleObj.EventId = ftaTmEvent.EventId;
                    middleObj.EventName = ftaTmEvent.EventName;
                    middleObj.Gate.FtaLogicGateType = ftaTmEvent.Gate.FtaLogicGateType;
                    allUniqueMiddleEvents.Add(middleObj);
                }
            }
            foreach (FtaMiddleEvent middleObj in ftaTmEvent.GetMiddleEvents())
            {
                CreateAllUniqueMiddleEvents(middleObj);
            }
        }

        /// <summary>
        /// 求整个事故树中的唯一的底事件。
        /// </summary>
        /// <param name="ftaTmEvent">一个顶事件或中间事件对象</param>
        public void CreateAllUniqueBasicEvents(FtaTmEvent ftaTmEvent)
        {
            // Same walk for basic events, copying id, name and probability. When an id repeats in
            // the tree, the first copy met supplies the probability used by every calculation; a
            // node's own basic children are visited before its middle subtrees. The list is not
            // cleared first.
            if (allUniqueBasicEvents == null)
            {
                allUniqueBasicEvents = new List<FtaBasicEvent>();
            }
            foreach (FtaBasicEvent basicEvent in ftaTmEvent.GetBasicEvents())
            {
                if (!allUniqueBasicEvents.Exists(item => item.EventId == basicEvent.EventId))
                {
                    FtaBasicEvent basicObj = new FtaBasicEvent();
                    basicObj.EventId = basicEvent.EventId;
                    basicObj.EventName = basicEvent.EventName;
                    basicObj.Probability = basicEvent.Probability;
                    allUniqueBasicEvents.Add(basicObj);
                }
            }
            foreach (FtaMiddleEvent middleObj in ftaTmEvent.GetMiddleEvents())
            {
                CreateAllUniqueBasicEvents(middleObj);
            }
        }
        /// <summary>
        /// 获得组成每一最小割集的可读取的基本事件。
        /// </summary>
        /// <returns>每个最小割集及其基本事件的编号和名称</returns>
        public List<string> GetReadableMiniCutSets()
        {
            // Recomputes the minimal cut sets and rewrites each entry in place as the set in
            // brackets followed by id:name pairs, e.g. (X1*X2),X1:name，X2:name。 Because the list
            // is lstStrCutSets itself, that field holds this readable text afterwards.
            List<string> lstMiniCutSets = GetMiniCutSets();
            TalroTor.FtaBasicEvent ftaBasicEvent = null;
            for (int i = 0; i < lstMiniCutSets.Count; i++)
            {
                StringBuilder a = new StringBuilder();
                string[] arrEvent = lstMiniCutSets[i].Split('*');
                for (int j = 0; j < arrEvent.Length; j++)
                {
                    // Single throws when no entry, or more than one, in AllUniqueBasicEvents has
                    // the id, so that list has to match the tree's events.
                    ftaBasicEvent = AllUniqueBasicEvents.Single(item => item.EventId == arrEvent[j]);
                    if (j == arrEvent.Length - 1)
                    {
                        a.Append(ftaBasicEvent.EventId + ":" + ftaBasicEvent.EventName + "。");
                    }
                    else
                    {
                        a.Append(ftaBasicEvent.EventId + ":" + ftaBasicEvent.EventName + "，");
                    }
                }
                // The bracketed id product stays in front of the readable names, so each line
                // still shows the set in its short form.
                lstMiniCutSets[i] = "(" + lstMiniCutSets[i] + ")," + a;
            }
            return lstMiniCutSets;
        }
        /// <summary>
        /// 将事故树保存为RTF格式
        /// </summary>
        /// <param name="strChapterSectionSn">章节编号</param>
        /// <param name="ftaOptions">事故树的显示参数</param>
        public void SaveToRtf(string strChapterSectionSn, FtaOptions ftaOptions)
        {
            // Nothing is written if the dialog is cancelled. The report has ten numbered sections:
            // the texts for damage, condition, location and omen, then the tree picture with a
            // table of basic events, then the analysis and measure texts.
            string strFileName = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "保存为rtf";
            saveFileDialog.Filter = "rtf文件(*.rtf)|*.rtf";
            saveFileDialog.FileName = this.EventName;
            saveFileDialog.ValidateNames = true;
            saveFileDialog.CheckPathExists = true;
            FileInfo file = null;
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The FileInfo only checks the chosen path; the temporary image goes to the
                    // system's temp folder.
                    file = new FileInfo(saveFileDialog.FileName);       //根据路径建立文件对象，以避免路径中的中文和空格
                    strFileName = saveFileDialog.FileName;
                    RtfDocument doc = new RtfDocument(PaperSize.A4, PaperOrientation.Portrait, Lcid.TraditionalChinese);
                    //字典库
                    doc.createFont("Times New Roman");
                    doc.createFont("Courier New");
                    doc.createColor(new DW.RtfWriter.Color("ff0000"));
                    doc.createColor(new DW.RtfWriter.Color(0, 0, 255));

                    // A non-empty chapter number gets a dot so headings read like 3.2.1事故危害; an
                    // empty one leaves headings starting with the section digit.
                    if (strChapterSectionSn.Length > 0)
                    {
                        strChapterSectionSn = strChapterSectionSn + ".";
                    }
                    RtfParagraph heading = doc.addParagraph();
                    heading.setText(strChapterSectionSn + "1事故危害");//加入数据
                    RtfCharFormat format2 = heading.addCharFormat();
                    // FtaTools.GetFontSize is given the full heading text, and its result is used
                    // as the heading's font size.
                    format2.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "1事故危害");   //四号大小查表 换成 磅数为单位

                    format2.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para1 = doc.addParagraph();
                    para1.setText(this.damage);//加入数据
                    para1.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading2 = doc.addParagraph();
                    heading2.setText(strChapterSectionSn + "2发生条件");//加入数据

                    RtfCharFormat format22 = heading2.addCharFormat();
                    format22.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "12发生条件");   //四号大小查表 换成 磅数为单位
                    format22.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading2.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para21 = doc.addParagraph();
                    para21.setText(this.happenCondition);//加入数据
                    para21.Alignment = Align.Left;//段落左对齐

                    RtfParagraph heading3 = doc.addParagraph();
                    heading3.setText(strChapterSectionSn + "3易发地点");//加入数据

                    RtfCharFormat format23 = heading3.addCharFormat();
                    format23.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "3易发地点");   //四号大小查表 换成 磅数为单位

                    format23.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading3.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para3 = doc.addParagraph();
                    para3.setText(this.commonHappenLocation);//加入数据
                    para3.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading4 = doc.addParagraph();
                    heading4.setText(strChapterSectionSn + "4发生预兆");//加入数据

                    RtfCharFormat format4 = heading4.addCharFormat();
                    format4.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "4发生预兆");   //四号大小查表 换成 磅数为单位

                    format4.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading4.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para4 = doc.addParagraph();
                    para4.setText(this.happenOmen);//加入数据
                    para4.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading5 = doc.addParagraph();
                    heading5.setText(strChapterSectionSn + "5事故树");//加入数据

                    RtfCharFormat format5 = heading5.addCharFormat();
                    format5.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "5事故树");   //四号大小查表 换成 磅数为单位

                    format5.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading5.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para5 = doc.addParagraph();
                    para5.setText("");//事故树的内容是下面的图和基本事件清单
                    para5.Alignment = Align.Left;    //段落左对齐

                    FtaEvent.GetSelfAndOffSpringFtaEvents(this);
                    RtfTable table;
                    System.Drawing.Rectangle ftaTreeBound = FtaEvent.GetFtaEventSize(this);
                    Bitmap tempBitmap = new Bitmap(ftaTreeBound.Width + 100, ftaTreeBound.Height + 120);
                    Graphics g = Graphics.FromImage(tempBitmap);
                    // A new Bitmap starts fully transparent and JPEG cannot store transparency, so
                    // the canvas colour is painted first; otherwise the background would come out
                    // black.
                    g.Clear(ftaOptions.CanvasColor);
                    Draw(g, ftaTreeBound.X - 50, ftaTreeBound.Y - 60, ftaOptions);
                    g.Dispose();
                    string strTempImage = Path.GetTempFileName();
                    try
                    {
                        // The image is written to a new file of its own in the system's temp folder;
                        // addImage embeds it, and the file is deleted in the finally block.
                        tempBitmap.Save(strTempImage, System.Drawing.Imaging.ImageFormat.Jpeg);

                        doc.addImage(strTempImage, ImageFileType.Jpg);

                        RtfParagraph para6 = doc.addParagraph();
                        para6.setText("图：" + this.EventName);
                        RtfCharFormat format6 = para6.addCharFormat();
                        format6.FontSize = 13;
                        format6.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗
                        para6.Alignment = Align.Center;    //段落居中

                        doc.addParagraph().setText(" ");

                        RtfParagraph heading7 = doc.addParagraph();
                        heading7.setText("表：基本事件清单");

                        RtfCharFormat format7 = heading7.addCharFormat();
                        format7.FontSize = 13;
                        format7.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                        heading7.Alignment = Align.Center;    //段落居中

                        //创建一个表对象
                        //table表中共有AllUniqueBasicEvents.Count+1行，3列，用整个横向长度用来表示表格的宽度，注意字串后加上"f"，12表示表一行内的文字的上下距离。
                        table = doc.addTable(AllUniqueBasicEvents.Count + 1, 3, 415.2f, 12f);
                        table.setOuterBorder(DW.RtfWriter.BorderStyle.Single, 1);
                        table.setInnerBorder(DW.RtfWriter.BorderStyle.Single, 1);

                        RtfParagraph para61 = table.cell(0, 0).addParagraph();
                        para61.setText("事件编号");
                        para61.Alignment = Align.Left;    //段落左对齐


                        RtfParagraph para71 = table.cell(0, 1).addParagraph();
                        para71.setText("事件名称");
                        para71.Alignment = Align.Left;    //段落左对齐


                        RtfParagraph para81 = table.cell(0, 2).addParagraph();
                        para81.setText("事件概率");
                        para81.Alignment = Align.Left;    //段落左对齐


                        // Row 0 holds the headers, so events start at row 1 and fill the Count + 1
                        // rows the table was created with, in the order of AllUniqueBasicEvents.
                        int i = 1;
                        foreach (FtaBasicEvent item in AllUniqueBasicEvents)
                        {
                            RtfParagraph para62 = table.cell(i, 0).addParagraph();
                            para62.setText(item.EventId);
                            para62.Alignment = Align.Left;    //段落左对齐


                            RtfParagraph para72 = table.cell(i, 1).addParagraph();
                            para72.setText(item.EventName);
                            para72.Alignment = Align.Left;    //段落左对齐


                            RtfParagraph para82 = table.cell(i, 2).addParagraph();
                            para82.setText(item.Probability.ToString());
                            para82.Alignment = Align.Left;    //段落左对齐
                            i++;
                        }
                    }
                    catch
                    {
                        // An error while adding the picture or the table is reported here, and the
                        // method then goes on to add the remaining sections and save the document.
                        MessageBox.Show("存为Rtf出现错误", "存为Rtf");
                    }
                    finally
                    {
                        //删除临时文件，一定要释放内存中的Image
                        File.Delete(strTempImage);
                        tempBitmap.Dispose();
                    }


                    // Sections 6 to 10 are added after the picture block whatever happened inside
                    // it.
                    RtfParagraph heading8 = doc.addParagraph();
                    heading8.setText(strChapterSectionSn + "6定性分析");//加入数据

                    RtfCharFormat format8 = heading8.addCharFormat();
                    format8.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "6定性分析");   //四号大小查表 换成 磅数为单位
                    format8.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading8.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para8 = doc.addParagraph();
                    para8.setText(this.qualitativeAnalysis);
                    para8.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading9 = doc.addParagraph();
                    heading9.setText(strChapterSectionSn + "7定量分析");//加入数据

                    RtfCharFormat format9 = heading9.addCharFormat();
                    format9.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "7定量分析");   //四号大小查表 换成 磅数为单位

                    format9.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading9.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para9 = doc.addParagraph();
                    para9.setText(this.quantitativeAnalysis);
                    para9.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading10 = doc.addParagraph();
                    heading10.setText(strChapterSectionSn + "8直接预防措施");//加入数据

                    RtfCharFormat format10 = heading10.addCharFormat();
                    format10.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "8直接预防措施");   //四号大小查表 换成 磅数为单位

                    format10.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading10.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para10 = doc.addParagraph();
                    para10.setText(this.directPreventMeasure);
                    para10.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading11 = doc.addParagraph();
                    heading11.setText(strChapterSectionSn + "9间接预防措施");//加入数据

                    RtfCharFormat format11 = heading11.addCharFormat();
                    format11.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "9间接预防措施");   //四号大小查表 换成 磅数为单位

                    format11.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading11.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para11 = doc.addParagraph();
                    para11.setText(this.indirectPreventMeasure);
                    para11.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph heading12 = doc.addParagraph();
                    heading12.setText(strChapterSectionSn + "10应急预案");//加入数据

                    RtfCharFormat format12 = heading12.addCharFormat();
                    format12.FontSize = FtaTools.GetFontSize(strChapterSectionSn + "10应急预案");   //四号大小查表 换成 磅数为单位

                    format12.FontStyle.addStyle(FontStyleFlag.Bold);   //加粗

                    heading12.Alignment = Align.Left;    //段落左对齐

                    RtfParagraph para12 = doc.addParagraph();
                    para12.setText(this.contingencyPlan);
                    para12.Alignment = Align.Left;    //段落左对齐

                    //保存文件，并打开
                    doc.save(strFileName);
                    // Opens the saved file with the program the system associates with .rtf.
                    Process p = new Process();
                    // FtaTools.StartProcess receives the Process with only the file name set in
                    // its StartInfo.
                    p.StartInfo.FileName = strFileName;
                    FtaTools.StartProcess(p);
                }
            }
            catch (IOException e)
            {
                // An IOException shows its own message; any other exception from the dialog, the
                // document or the save shows a general one.
                MessageBox.Show(e.Message, "事故树保存");
            }
            catch
            {
                MessageBox.Show("保存出现错误", "事故树保存");
            }

        }


    }


}
