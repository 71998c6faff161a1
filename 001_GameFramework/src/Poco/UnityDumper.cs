/*
 * Resolves a '>'-separated path condition against every loaded Unity scene and exposes the matched
 * GameObjects as the children of one root node. getRoot builds a RootNode, whose constructor runs
 * the whole search once; getChildren later just returns the stored list. With an empty condition
 * each scene root object is listed; otherwise each root is searched depth-first by FindGameObject,
 * and the first root that yields a match ends the scan across all scenes. Objects that
 * GameObjectVisible rejects are skipped together with their whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Poco
{
    public class UnityDumper : AbstractDumper
    {
        public override AbstractNode getRoot(string cond)
        {
            return new RootNode(cond);
        }
    }

    public class RootNode : AbstractNode
    {


        /// <summary>
        /// Finds a bracketed index such as "[2]" within a step; it is stripped from plain names and
        /// read as a position in child steps.
        /// </summary>
        public static Regex indexRegex = new Regex(@"\[\d+\]");
        private List<AbstractNode> children;
        public RootNode(string cond)
        {
            // For example "Canvas>Panel/Button[1]" gives the two steps "Canvas" and
            // "Panel/Button[1]", consumed front to back as the hierarchy is walked.
            var conditions = new List<string>(cond.Split('>'));
            children = new List<AbstractNode>();
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                var roots = SceneManager.GetSceneAt(i).GetRootGameObjects();

                foreach (var root in roots)
                {
                    if (String.IsNullOrEmpty(cond))
                    {
                        //添加根结点对象
                        children.Add(new UnityNode(root));
                        continue;
                    }

                    // Only the first match is kept, so a match ends the search.
                    if (FindGameObject(root.transform, conditions, children))
                    {
                        return;
                    }
                }
            }
        }

        public override List<AbstractNode> getChildren()
        {
            return children;
        }

        /// <summary>
        /// Walks the hierarchy depth-first and consumes matched steps from its own copy of the
        /// condition list, so a failed branch leaves the steps whole for the next one. Returns true
        /// once a match has been added to result.
        /// </summary>
        bool FindGameObject(Transform root, List<string> condition, List<AbstractNode> result)
        {
            condition = new List<string>(condition);
            if (!GameObjectVisible(root))
                return false;

            //获取当前的筛选条件
            var curCondition = condition[0];
            string childCond = null;
            // A step "A/B" names the object A plus a child B of it; "A/" leaves childCond empty,
            // which later selects all of A's direct children.
            if (curCondition.Contains("/"))
            {
                childCond = curCondition.Split('/')[1];
                curCondition = curCondition.Split('/')[0];
            }
            else
            {
                //去掉末尾的index
                curCondition = indexRegex.Replace(curCondition.TrimEnd('-'), "");
            }

            if (curCondition == root.name) //匹配名称
            {
                if (childCond == "") //取所有子对象
                {
                    foreach (Transform child in root.transform)
                    {
                        result.Add(new UnityNode(child.gameObject));
                    }

                    return true;
                }
                //向前兄弟对象查找
                if (condition[0].EndsWith("-"))
                {

                    // A step ending in '-' selects the sibling just before the matched object, not
                    // the object itself.
                    result.Add(new UnityNode(root.parent.GetChild(root.GetSiblingIndex() - 1).gameObject));
                    return true;
                }

                if (!string.IsNullOrEmpty(childCond))
                {
                    // Trace for "Panel/Button[1]": index is "[1]", childIndex 1, childName
                    // "Button", so the second child named Button is chosen.
                    var index = indexRegex.Match(childCond).Value;
                    if (!string.IsNullOrEmpty(index))
                    {
                        int childIndex = Convert.ToInt32(index.Replace("[", "").Replace("]", ""));
                        var childName = childCond.Replace(index, "");
                        var namedChildren = new List<Transform>();
                        for (int i = 0; i < root.childCount; i++)
                        {


                            if (root.GetChild(i).name == childName)
                            {
                                namedChildren.Add(root.GetChild(i));
                            }
                        }

                        if (namedChildren.Count <= 0)
                            return false;
                        if (condition.Count == 1)
                        {
                            // childIndex counts only the children with the requested name, not all
                            // children.
                            result.Add(new UnityNode(namedChildren[childIndex].gameObject));
                            return true;
                        }
                        else
                        {
                            condition.RemoveAt(0);
                            return FindGameObject(namedChildren[childIndex], condition, result);
                        }
                    }



                    //只对前一个元素匹配
                    for (int i = 0; i < root.childCount; i++)
                    {
                        // Without an index every direct child named childCond is added, and
                        // success depends on the result list as a whole being non-empty.
                        if (root.GetChild(i).name == childCond)
                        {
                            result.Add(new UnityNode(root.GetChild(i).gameObject));

                        }
                    }

                    return result.Count > 0;

                }
                else
                {
                    // A plain name match consumes the step so the following steps are tried on
                    // this object's descendants.
                    condition.RemoveAt(0);
                }
            }
            else if (condition[0].Contains("=")) //含多个属性
            {
                // Parts joined by '&' must all hold; each value is compared against the
                // attribute's ToString text.
                var conds = condition[0].Split('&');

                //字符串属性
                var attrs = new UnityNode(root.gameObject).enumerateAttrs();
                //属性匹配 并且属性key为"name"， 在不写属性的情况下 会自动匹配name
                if (conds.All(p =>
                {
                    var keyName = "name";
                    var keyValue = p;
                    if (p.Contains("="))
                    {
                        keyName = p.Split('=')[0];
                        keyValue = p.Split('=')[1];
                    }

                    return attrs.ContainsKey(keyName) && attrs[keyName].ToString() == keyValue;
                }))
                {
                    condition.RemoveAt(0);
                }
            }
            else if (condition[0].StartsWith("[") && condition[0].EndsWith("]")) //索引匹配
            {
                // "[n]" picks the n-th child by position regardless of its name, consuming the
                // step.
                var index = Convert.ToInt32(condition[0].Replace("[", "").Replace("]", ""));
                var node = root.GetChild(index);
                condition.RemoveAt(0);

                if (condition.Count <= 0)
                {
                    //后续无查找条件直接返回
                    result.Add(new UnityNode(node.gameObject));
                    return true;
                }


                return FindGameObject(node, condition, result);

            }



            //后续无查找条件直接返回
            if (condition.Count <= 0)
            {
                // With every step consumed the current object is the match.
                result.Add(new UnityNode(root.gameObject));
                return true;
            }


            // A step that did not match here stays unconsumed, so it is tried again at each deeper
            // level; the first child subtree that reports a match ends the search.
            foreach (Transform child in root.transform)
            {
                if (FindGameObject(child, condition, result))
                {
                    return true;
                }
            }

            return false;


        }

        bool GameObjectVisible(Transform transform)
        {

            //不可见的不查找。以下均为不可见的组件状态
            if (!transform.gameObject.activeInHierarchy)
                return false;

            // Objects carrying a Light, or a ParticleSystem with its renderer, are treated as
            // invisible, which also hides their children from the search.
            bool hasLight = transform.GetComponent<Light>() != null;
            bool hasPaticleSystem = transform.GetComponent<ParticleSystem>() != null && transform.GetComponent<ParticleSystemRenderer>() != null;
            if (hasLight || hasPaticleSystem)
                return false;

            //IL2CPP 无MeshRender返回true
            var meshRenderer = transform.GetComponent<MeshRenderer>();
            if (!meshRenderer)
                return true;

            // isVisible is true only while some camera renders the mesh, so meshes off screen are
            // excluded.
            return meshRenderer.isVisible;
        }
    }

}
