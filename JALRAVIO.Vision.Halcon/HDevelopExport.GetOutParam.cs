/*
 * Builds the fixed catalogue of names that the inspection steps publish: image names, region names
 * and color-value names, plus two short field-name lists for image info and region info. Each
 * block passes a prefix, an item list and a suffix to GenSeqName and appends whatever names come
 * back to one output tuple. Image and region blocks also append one category label per returned
 * name, so ImageType and RegionType stay index-aligned with ImageNames and RegionNames. After the
 * last block, the three name lists are handed to the ExpSetGlobalVar setters and MeasureItem is
 * read from the C5_Names global. Block order fixes each name's index, so inserting, removing or
 * moving a block shifts every later index and every matching type entry.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    // Procedures 
    public void GetOutParam(out HTuple hv_ColorValueNames, out HTuple hv_ImageNames,
        out HTuple hv_ImageType, out HTuple hv_ImageInfoNames, out HTuple hv_RegionNames,
        out HTuple hv_RegionInfoNames, out HTuple hv_RegionType, out HTuple hv_MeasureItem)
    {

        // Local control variables 
        HTuple hv_EdgeCuType = new HTuple(), hv_InterCuType = new HTuple();
        // These, together with the Edge and InterRuption pair declared just above, hold the six
        // category labels. Each is set once inside the try to a single string. Afterwards it is
        // only read, as the value that TupleRepeat copies into ImageType or RegionType.
        HTuple hv_PrintCuType = new HTuple(), hv_PianCuType = new HTuple();
        HTuple hv_AppearanceCuType = new HTuple(), hv_MeaCuType = new HTuple();
        // hv_TempNames holds the names returned by the most recent GenSeqName call and is disposed
        // before every call. hv_TempType holds that result's element count, which is the repeat
        // count for the category label of the current block.
        HTuple hv_TempNames = new HTuple(), hv_TempType = new HTuple();
        // Receives the output of each GetRepeatTuple call at the end. It is disposed before every
        // call because each call overwrites it with a new tuple.
        HTuple hv_Repeat1 = new HTuple();

        // Initialize local and output iconic variables 
        //输出通道参数
        hv_ColorValueNames = new HTuple();
        // Every out tuple gets an empty HTuple before the try because the body calls Dispose on
        // each of them before reassigning it. Without these initial values, those Dispose calls
        // would read an unassigned out parameter, and the compiler rejects that.
        hv_ImageNames = new HTuple();
        hv_ImageType = new HTuple();
        hv_ImageInfoNames = new HTuple();
        hv_RegionNames = new HTuple();
        hv_RegionInfoNames = new HTuple();
        hv_RegionType = new HTuple();
        // MeasureItem is created empty here, replaced by another empty tuple further down, and
        // only receives real content from the C5_Names global after all blocks have run.
        hv_MeasureItem = new HTuple();
        try
        {
            //输出数据总类
            hv_EdgeCuType.Dispose();
            // Each label is one literal string with text before and after a colon. The whole
            // string, not only the part before the colon, is what gets repeated into every
            // ImageType or RegionType entry of that category.
            hv_EdgeCuType = (HTuple)"Edge:边缘类";
            hv_InterCuType.Dispose();
            hv_InterCuType = (HTuple)"InterRuption:断栅类";
            hv_PrintCuType.Dispose();
            hv_PrintCuType = (HTuple)"Print:线粗虚印类";
            hv_PianCuType.Dispose();
            hv_PianCuType = (HTuple)"Pastain:漏浆节点类";
            hv_AppearanceCuType.Dispose();
            hv_AppearanceCuType = (HTuple)"Appearance:底纹类";
            hv_MeaCuType.Dispose();
            // The Measure label is used only by the last two blocks, one image block and one
            // region block, so it marks the tail end of both type tuples.
            hv_MeaCuType = (HTuple)"Measure:测量类";
            //输出名称


            //ImageInfo
            hv_ImageInfoNames.Dispose();
            // Indexed assignment on an empty HTuple grows it element by element, so writing
            // indices 0 through 5 yields a six-element list. These entries are constant and do not
            // depend on any of the blocks below.
            hv_ImageInfoNames = new HTuple();
            hv_ImageInfoNames[0] = (HTupleElements)"Row";
            hv_ImageInfoNames[1] = (HTupleElements)"Column";
            hv_ImageInfoNames[2] = (HTupleElements)"Scale";
            hv_ImageInfoNames[3] = (HTupleElements)"Max";
            hv_ImageInfoNames[4] = (HTupleElements)"Min";
            hv_ImageInfoNames[5] = (HTupleElements)"Mean";


            //RegionInfo
            hv_RegionInfoNames.Dispose();
            // Same growth by index, giving three entries whose text equals the first three of
            // ImageInfoNames. The region info list is therefore a prefix of the image info list.
            hv_RegionInfoNames = new HTuple();
            hv_RegionInfoNames[0] = (HTupleElements)"Row";
            hv_RegionInfoNames[1] = (HTupleElements)"Column";
            hv_RegionInfoNames[2] = (HTupleElements)"Scale";


            //MeasureItem
            hv_MeasureItem.Dispose();
            // Still empty at this point. Nothing in the blocks below appends to it.
            hv_MeasureItem = new HTuple();


            //Image1
            hv_ImageNames.Dispose();
            // Names and types are reset together so that both start at length zero. The rule that
            // index i of ImageType labels index i of ImageNames holds only because both start
            // equal and every image block grows both by the same count.
            hv_ImageNames = new HTuple();
            hv_ImageType.Dispose();
            hv_ImageType = new HTuple();

            //Region1
            hv_RegionNames.Dispose();
            // The region pair is reset the same way and follows the same equal-length rule as the
            // image pair.
            hv_RegionNames = new HTuple();
            hv_RegionType.Dispose();
            hv_RegionType = new HTuple();

            //ColorNollocate
            hv_ColorValueNames.Dispose();
            // ColorValueNames has no companion type tuple, so color-value blocks further down only
            // append names and skip the count and repeat steps.
            hv_ColorValueNames = new HTuple();


            //Test1

            hv_TempNames.Dispose();
            // The block marked Test1 is the first image block and uses the Edge label. GenSeqName
            // gets the prefix, a two-item list and the suffix, and its output becomes
            // hv_TempNames. The three brace groups after it form the append pattern repeated by
            // every image and region block: extend names, count, extend types.
            GenSeqName(
                (HTuple)"Ima", new HTuple("BaoBan").TupleConcat((HTuple)"V2"), "_1x1", out hv_TempNames);
            {
                // The concatenation is built into a temporary first because it reads the current
                // hv_ImageNames. Disposing hv_ImageNames before TupleConcat would pass a released
                // tuple into the concat. Only after the new tuple exists is the old one disposed
                // and the variable pointed at the result.
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                // TupleLength yields the number of names just produced as a one-element tuple. For
                // example, if GenSeqName returned two names for the two items here, hv_TempType
                // becomes 2. The old count is disposed only after the new one is computed, for the
                // same reason as the names.
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // TupleRepeat copies the Edge label hv_TempType times, so ImageType grows by
                // exactly as many entries as ImageNames just did. Worked case: both tuples start
                // at 0; if this block added 2 names, both now hold 2, and entry 1 of ImageType
                // labels entry 1 of ImageNames.
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test2
            hv_TempNames.Dispose();
            // Image blocks Test2 to Test5 each pass a seven-item list under a different prefix,
            // all labelled Edge. Test2 and Test4 share one item list, and Test3 and Test5 share
            // the other. The two lists differ only in their third and fourth items.
            GenSeqName(
                (HTuple)"ImaL_", new HTuple("Gr1x1").TupleConcat((HTuple)"V1x1").TupleConcat(
                (HTuple)"V1x151").TupleConcat((HTuple)"V21x1").TupleConcat((HTuple)"R11x11").TupleConcat(
                (HTuple)"B11x11").TupleConcat((HTuple)"RB11x11"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                // The count is recomputed for every block. Reusing the previous block's count
                // would misalign the pair whenever block sizes differ: for example, 2 names from
                // Test1 against 7 from this block would add only 2 labels for 7 names.
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test3
            hv_TempNames.Dispose();
            // Same item pattern as Test5, under its own prefix. The result is appended after
            // Test2's names, so its positions depend on how many names the earlier blocks
            // produced.
            GenSeqName(
                (HTuple)"ImaU_", new HTuple("Gr1x1").TupleConcat((HTuple)"V1x1").TupleConcat(
                (HTuple)"V151x1").TupleConcat((HTuple)"V1x21").TupleConcat((HTuple)"R11x11").TupleConcat(
                (HTuple)"B11x11").TupleConcat((HTuple)"RB11x11"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test4
            hv_TempNames.Dispose();
            // Same seven items as Test2, under another prefix. It is still an Edge block; the
            // label comes from the repeated variable, not from the prefix.
            GenSeqName(
                (HTuple)"ImaR_", new HTuple("Gr1x1").TupleConcat((HTuple)"V1x1").TupleConcat(
                (HTuple)"V1x151").TupleConcat((HTuple)"V21x1").TupleConcat((HTuple)"R11x11").TupleConcat(
                (HTuple)"B11x11").TupleConcat((HTuple)"RB11x11"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test5
            hv_TempNames.Dispose();
            // Last block of the seven-item group. Its names follow Test4's in ImageNames, with
            // matching Edge entries in ImageType.
            GenSeqName(
                (HTuple)"ImaD_", new HTuple("Gr1x1").TupleConcat((HTuple)"V1x1").TupleConcat(
                (HTuple)"V151x1").TupleConcat((HTuple)"V1x21").TupleConcat((HTuple)"R11x11").TupleConcat(
                (HTuple)"B11x11").TupleConcat((HTuple)"RB11x11"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test6
            hv_TempNames.Dispose();
            // Blocks Test6 to Test9 reuse one five-item list under four prefixes. If GenSeqName
            // returns one name per item, each block adds 5 names and 5 Edge labels, 20 of each
            // across the four blocks.
            GenSeqName(
                (HTuple)"ImaLU_", new HTuple("25x1").TupleConcat((HTuple)"1x25").TupleConcat(
                (HTuple)"125x1").TupleConcat((HTuple)"1x125").TupleConcat((HTuple)"1x1"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test7
            hv_TempNames.Dispose();
            // Second of the four blocks that share the five-item list. Only the prefix differs
            // from Test6.
            GenSeqName(
                (HTuple)"ImaRU_", new HTuple("25x1").TupleConcat((HTuple)"1x25").TupleConcat(
                (HTuple)"125x1").TupleConcat((HTuple)"1x125").TupleConcat((HTuple)"1x1"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test8
            hv_TempNames.Dispose();
            // Third block of the shared five-item group. It is appended after Test7's names.
            GenSeqName(
                (HTuple)"ImaLD_", new HTuple("25x1").TupleConcat((HTuple)"1x25").TupleConcat(
                (HTuple)"125x1").TupleConcat((HTuple)"1x125").TupleConcat((HTuple)"1x1"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test9
            hv_TempNames.Dispose();
            // Last block of the five-item group. After it, ImageType still contains only Edge
            // labels.
            GenSeqName(
                (HTuple)"ImaRD_", new HTuple("25x1").TupleConcat((HTuple)"1x25").TupleConcat(
                (HTuple)"125x1").TupleConcat((HTuple)"1x125").TupleConcat((HTuple)"1x1"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test10
            hv_TempNames.Dispose();
            // Blocks Test10 to Test13 share one seven-item list, whose items already contain
            // underscores and size text, under four prefixes that end in Tuo. The suffix is empty
            // for all four.
            GenSeqName(
                (HTuple)"ImaLU_Tuo", new HTuple("R_5x5xF").TupleConcat((HTuple)"R_5x5").TupleConcat(
                (HTuple)"G_5x5xF").TupleConcat((HTuple)"G_5x5").TupleConcat((HTuple)"B_5x5xF").TupleConcat(
                (HTuple)"B_5x5").TupleConcat((HTuple)"B_11x11xE"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test11
            hv_TempNames.Dispose();
            // Same items as Test10 under the next prefix. It is appended and labelled Edge like
            // the rest of the group.
            GenSeqName(
                (HTuple)"ImaRU_Tuo", new HTuple("R_5x5xF").TupleConcat((HTuple)"R_5x5").TupleConcat(
                (HTuple)"G_5x5xF").TupleConcat((HTuple)"G_5x5").TupleConcat((HTuple)"B_5x5xF").TupleConcat(
                (HTuple)"B_5x5").TupleConcat((HTuple)"B_11x11xE"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test12
            hv_TempNames.Dispose();
            // Third block of the Tuo group. Each block keeps its own count, so the groups stay
            // aligned even if GenSeqName output sizes vary.
            GenSeqName(
                (HTuple)"ImaLD_Tuo", new HTuple("R_5x5xF").TupleConcat((HTuple)"R_5x5").TupleConcat(
                (HTuple)"G_5x5xF").TupleConcat((HTuple)"G_5x5").TupleConcat((HTuple)"B_5x5xF").TupleConcat(
                (HTuple)"B_5x5").TupleConcat((HTuple)"B_11x11xE"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test13
            hv_TempNames.Dispose();
            // Last Edge image block. Every ImageNames entry added so far carries the Edge label;
            // the next image block switches labels.
            GenSeqName(
                (HTuple)"ImaRD_Tuo", new HTuple("R_5x5xF").TupleConcat((HTuple)"R_5x5").TupleConcat(
                (HTuple)"G_5x5xF").TupleConcat((HTuple)"G_5x5").TupleConcat((HTuple)"B_5x5xF").TupleConcat(
                (HTuple)"B_5x5").TupleConcat((HTuple)"B_11x11xE"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test14
            hv_TempNames.Dispose();
            // The block marked Test14 is the first region block. Up to Test19, names go to
            // RegionNames and the Edge label goes to RegionType, using the same temporary, count
            // and repeat steps as the image blocks, but on the region pair.
            GenSeqName(
                (HTuple)"RegEdge", new HTuple("L").TupleConcat((HTuple)"U").TupleConcat(
                (HTuple)"R").TupleConcat((HTuple)"D"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                // Old region names are disposed only after the concatenated tuple exists, which
                // keeps TupleConcat from reading a released tuple.
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // Extends RegionType by hv_TempType copies of the Edge label, keeping RegionType
                // the same length as RegionNames.
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }


            //Test15
            hv_TempNames.Dispose();
            // This block and Test17 both use the prefix RegDiff, but with different item lists:
            // four single sides here and four corner pairs there. Their results are therefore
            // appended at two separate positions in RegionNames, with region blocks in between.
            GenSeqName(
                (HTuple)"RegDiff", new HTuple("L").TupleConcat((HTuple)"U").TupleConcat(
                (HTuple)"R").TupleConcat((HTuple)"D"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test16
            hv_TempNames.Dispose();
            // Corner-pair list of four items. Test17 and Test18 reuse the same list with other
            // prefixes.
            GenSeqName(
                (HTuple)"RegInter", new HTuple("LU").TupleConcat((HTuple)"RU").TupleConcat(
                (HTuple)"LD").TupleConcat((HTuple)"RD"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test17
            hv_TempNames.Dispose();
            // Same prefix as Test15, with the corner-pair list. It is appended after Test16's
            // names.
            GenSeqName(
                (HTuple)"RegDiff", new HTuple("LU").TupleConcat((HTuple)"RU").TupleConcat(
                (HTuple)"LD").TupleConcat((HTuple)"RD"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test18
            hv_TempNames.Dispose();
            // Third block using the corner-pair list. Its names follow Test17's in RegionNames.
            GenSeqName(
                (HTuple)"RegLine", new HTuple("LU").TupleConcat((HTuple)"RU").TupleConcat(
                (HTuple)"LD").TupleConcat((HTuple)"RD"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test19
            hv_TempNames.Dispose();
            // Last Edge region block, with a five-item list under the prefix Reg. The Edge run in
            // RegionType ends after the names this call returns.
            GenSeqName(
                (HTuple)"Reg", new HTuple("Inter4").TupleConcat((HTuple)"CellBreak4").TupleConcat(
                (HTuple)"GoodCell").TupleConcat((HTuple)"BadCell").TupleConcat((HTuple)"RegBadAngleRegion"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_EdgeCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test20
            hv_TempNames.Dispose();
            // Color-value blocks Test20 and Test21 pass the same eight-item list with prefix C and
            // differ only in suffix. Results go to ColorValueNames alone, with no type step, so no
            // category tuple is aligned with the color names.
            GenSeqName(
                (HTuple)"C", new HTuple("L").TupleConcat((HTuple)"U").TupleConcat((HTuple)"R").TupleConcat(
                (HTuple)"D").TupleConcat((HTuple)"LU").TupleConcat((HTuple)"RU").TupleConcat(
                (HTuple)"LD").TupleConcat((HTuple)"RD"), "_CropR12", out hv_TempNames);
            {
                // Same temporary-then-dispose order as for images, so ColorValueNames is read by
                // TupleConcat before it is released.
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test21
            hv_TempNames.Dispose();
            GenSeqName(
                (HTuple)"C", new HTuple("L").TupleConcat((HTuple)"U").TupleConcat((HTuple)"R").TupleConcat(
                (HTuple)"D").TupleConcat((HTuple)"LU").TupleConcat((HTuple)"RU").TupleConcat(
                (HTuple)"LD").TupleConcat((HTuple)"RD"), "_CropC12", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test22
            hv_TempNames.Dispose();
            // Switches to the InterRuption label. Image blocks Test22 to Test24 and region blocks
            // Test25 to Test27 repeat hv_InterCuType instead of hv_EdgeCuType. A name's category
            // is decided only by which label its block repeats.
            GenSeqName(
                (HTuple)"ImaGr_", new HTuple("1x1").TupleConcat((HTuple)"13x13"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // From here on, ImageType receives InterRuption labels. Its Edge run ends exactly
                // where this block's names begin in ImageNames.
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test 23
            hv_TempNames.Dispose();
            // Uses the same prefix Ima and suffix _1x1 as Test1, but a ten-item list. Its result
            // lands after Test22's names, far from Test1's, and carries the InterRuption label
            // rather than Edge.
            GenSeqName(
                (HTuple)"Ima", new HTuple("OriR").TupleConcat((HTuple)"OriB").TupleConcat(
                (HTuple)"Bus1R").TupleConcat((HTuple)"Bus1G").TupleConcat((HTuple)"Bus1B").TupleConcat(
                (HTuple)"Bus2R").TupleConcat((HTuple)"Bus2G").TupleConcat((HTuple)"Bus2B").TupleConcat(
                (HTuple)"MovLR").TupleConcat((HTuple)"YellowEdge"), "_1x1", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test24
            hv_TempNames.Dispose();
            // A three-item list with a suffix of its own. It is the last InterRuption image block.
            GenSeqName(
                (HTuple)"Ima", new HTuple("GSRB").TupleConcat((HTuple)"GSR").TupleConcat(
                (HTuple)"BSR"), "_1x1_C2", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test25
            hv_TempNames.Dispose();
            // First InterRuption region block. RegionType switches from Edge to InterRuption at
            // the position where this block's names start.
            GenSeqName(
                (HTuple)"Reg", new HTuple("C02Inter").TupleConcat((HTuple)"EdgeLines").TupleConcat(
                (HTuple)"LineV4").TupleConcat((HTuple)"LineH4").TupleConcat((HTuple)"BarbusClose").TupleConcat(
                (HTuple)"BarbusOpen"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test26
            hv_TempNames.Dispose();
            // Five more InterRuption region names are appended in list order after Test25's.
            GenSeqName(
                (HTuple)"Reg", new HTuple("EdgeBreak").TupleConcat((HTuple)"LY").TupleConcat(
                (HTuple)"StdDianJi").TupleConcat((HTuple)"RealDianJi").TupleConcat((HTuple)"DJMiss"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            //Test27
            hv_TempNames.Dispose();
            // Last InterRuption region block, using a five-item list under prefix Reg.
            GenSeqName(
                (HTuple)"Reg", new HTuple("DJMore4").TupleConcat((HTuple)"DJPian4").TupleConcat(
                (HTuple)"ZhuMiss4").TupleConcat((HTuple)"ZhuMore4").TupleConcat((HTuple)"MidEdge"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_InterCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }


            //Test28
            hv_TempNames.Dispose();
            // Color-value blocks Test28 to Test34 append only to ColorValueNames. In the color
            // list they follow Test21's names directly, because no color block runs between them.
            GenSeqName(
                (HTuple)"Pian", new HTuple("BigFlag").TupleConcat((HTuple)"X").TupleConcat(
                (HTuple)"Y").TupleConcat((HTuple)"Xuan").TupleConcat((HTuple)"XMid").TupleConcat(
                (HTuple)"YMid"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }
            //Test29
            hv_TempNames.Dispose();
            // Two-item list under prefix Angle, appended to the color-value names.
            GenSeqName(
                (HTuple)"Angle", new HTuple("V").TupleConcat((HTuple)"H"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test30
            hv_TempNames.Dispose();
            // Three-item list under prefix Is, again only into ColorValueNames.
            GenSeqName(
                (HTuple)"Is", new HTuple("CellRegionBad").TupleConcat((HTuple)"EdgeLinesBreak").TupleConcat(
                (HTuple)"TypeChange"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test31
            hv_TempNames.Dispose();
            // Two-item list; its items come in the order Y then X, which is the order the result
            // is appended.
            GenSeqName(
                (HTuple)"PianJi", new HTuple("Y").TupleConcat((HTuple)"X"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }
            //TEST32
            hv_TempNames.Dispose();
            // Two-item list with lowercase items, appended to the color-value names.
            GenSeqName(
                (HTuple)"LaserPianUD", new HTuple("mean").TupleConcat((HTuple)"max"), "",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }
            //TEST33
            hv_TempNames.Dispose();
            // Two-item list under prefix LaserDist, appended to the color-value names.
            GenSeqName(
                (HTuple)"LaserDist", new HTuple("UD1").TupleConcat((HTuple)"UD2"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }
            //TEST34
            hv_TempNames.Dispose();
            // The item list is a single string rather than a concatenated tuple. A one-element
            // HTuple is still a tuple, so the same append works and the color list grows by
            // whatever GenSeqName returns for it.
            GenSeqName(
                (HTuple)"Val", (HTuple)"PT", "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test35
            hv_TempNames.Dispose();
            // Switches to the Print label. Image blocks Test35 to Test37 and region block Test38
            // repeat hv_PrintCuType. This block passes eight items with an empty suffix.
            GenSeqName(
                (HTuple)"ImaCu_", new HTuple("1x1").TupleConcat((HTuple)"2x2").TupleConcat(
                (HTuple)"D_3x3").TupleConcat((HTuple)"1x17").TupleConcat((HTuple)"1x39").TupleConcat(
                (HTuple)"2x39").TupleConcat((HTuple)"31x1").TupleConcat((HTuple)"21x3"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // Repeats the Print label by this block's own count, so the Print run in ImageType
                // starts exactly where these names start.
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_PrintCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test36
            hv_TempNames.Dispose();
            // Five-item list under prefix ImaXu_, still labelled Print.
            GenSeqName(
                (HTuple)"ImaXu_", new HTuple("1x1").TupleConcat((HTuple)"11x11").TupleConcat(
                (HTuple)"1x45").TupleConcat((HTuple)"45x45").TupleConcat((HTuple)"201x201"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_PrintCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test37
            hv_TempNames.Dispose();
            // Ten-item list under prefix Ima with an empty suffix. It is the last Print image
            // block.
            GenSeqName(
                (HTuple)"Ima", new HTuple("Line_11x1").TupleConcat((HTuple)"Bai_1x1").TupleConcat(
                (HTuple)"Bai_1x201").TupleConcat((HTuple)"Bai_201x201").TupleConcat((HTuple)"Bai_401x401").TupleConcat(
                (HTuple)"Gry_1x1").TupleConcat((HTuple)"CuEdge_15x1").TupleConcat((HTuple)"GrEdge_1x1").TupleConcat(
                (HTuple)"REdge_1x1").TupleConcat((HTuple)"BEdge_1x1"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_PrintCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }


            //Test38
            hv_TempNames.Dispose();
            // The only Print region block, with seven items. RegionType gains Print labels for
            // exactly this block's names.
            GenSeqName(
                (HTuple)"Reg", new HTuple("P1Inter").TupleConcat((HTuple)"P1Diff").TupleConcat(
                (HTuple)"P1V").TupleConcat((HTuple)"P1DV").TupleConcat((HTuple)"P1LineV").TupleConcat(
                (HTuple)"P1LineV4").TupleConcat((HTuple)"CuYu"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_PrintCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }
            //Test39
            hv_TempNames.Dispose();
            // Color-value block under prefix Mean. Test40 and Test52 use the same prefix with
            // other lists, so Mean-prefixed color names appear in three separate stretches of
            // ColorValueNames.
            GenSeqName(
                (HTuple)"Mean", new HTuple("Xu").TupleConcat((HTuple)"Cu"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test40
            hv_TempNames.Dispose();
            // Second Mean color block, two items, appended directly after Test39's.
            GenSeqName(
                (HTuple)"Mean", new HTuple("EdgeCuL").TupleConcat((HTuple)"EdgeCuR"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }

            //Test41
            hv_TempNames.Dispose();
            // Switches to the Pian label. Image blocks Test41 and Test42 and region block Test43
            // repeat hv_PianCuType. This block has fourteen items with suffix _1x1.
            GenSeqName(
                (HTuple)"Ima", new HTuple("Gr4").TupleConcat((HTuple)"Li4").TupleConcat(
                (HTuple)"C32R").TupleConcat((HTuple)"RedLinH4").TupleConcat((HTuple)"RedMeaH4").TupleConcat(
                (HTuple)"RedLinV4").TupleConcat((HTuple)"RedMeaV4").TupleConcat((HTuple)"RedV4").TupleConcat(
                (HTuple)"RedOV4").TupleConcat((HTuple)"RedClip4").TupleConcat((HTuple)"B1").TupleConcat(
                (HTuple)"RSB").TupleConcat((HTuple)"GSR").TupleConcat((HTuple)"C32YellowEdge"),
                "_1x1", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // Extends ImageType with the Pian label, once per name returned above.
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_PianCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }

            //Test42
            hv_TempNames.Dispose();
            // Eight items whose text already carries size parts. The suffix is empty here, unlike
            // Test41.
            GenSeqName(
                (HTuple)"Ima", new HTuple("Gr_85x21").TupleConcat((HTuple)"Gr_15x3").TupleConcat(
                (HTuple)"GSRB_1x1_C32").TupleConcat((HTuple)"GrEdge_11x21").TupleConcat(
                (HTuple)"GZ4_23x23_C32").TupleConcat((HTuple)"GZ4_19x19_C32").TupleConcat(
                (HTuple)"SZ4_9x9_C32").TupleConcat((HTuple)"BZ4_31x31_C32"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_PianCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test43
            hv_TempNames.Dispose();
            // The only Pian region block, with ten items. It is appended after the Print region
            // names.
            GenSeqName(
                (HTuple)"Reg", new HTuple("P2Inter4").TupleConcat((HTuple)"P2V4").TupleConcat(
                (HTuple)"P2DV4").TupleConcat((HTuple)"P2Line4").TupleConcat((HTuple)"P2LineV4").TupleConcat(
                (HTuple)"P2Clip4").TupleConcat((HTuple)"P2DJ4").TupleConcat((HTuple)"P2CorLinV4").TupleConcat(
                (HTuple)"C32StdH").TupleConcat((HTuple)"P2Diff4"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_PianCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }


            //Test44
            hv_TempNames.Dispose();
            // Switches to the Appearance label. Image blocks Test44 to Test50 and region block
            // Test51 repeat hv_AppearanceCuType. This block has ten items under prefix ImaB_.
            GenSeqName(
                (HTuple)"ImaB_", new HTuple("5x5").TupleConcat((HTuple)"19x19").TupleConcat(
                (HTuple)"31x31").TupleConcat((HTuple)"80x1").TupleConcat((HTuple)"1x80").TupleConcat(
                (HTuple)"51x51").TupleConcat((HTuple)"101x101").TupleConcat((HTuple)"1x201").TupleConcat(
                (HTuple)"201x1").TupleConcat((HTuple)"201x201"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test45
            hv_TempNames.Dispose();
            // Same prefix as Test44, a three-item list and suffix D. Its results are appended
            // after Test44's and also labelled Appearance.
            GenSeqName(
                (HTuple)"ImaB_", new HTuple("85x85").TupleConcat((HTuple)"21x21").TupleConcat(
                (HTuple)"35x35"), "D", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test46

            hv_TempNames.Dispose();
            // Same prefix ImaB_ with suffix xF. It shares the items 5x5, 19x19, 31x31, 101x101 and
            // 201x201 with Test44, but passes them with a different suffix.
            GenSeqName(
                (HTuple)"ImaB_", new HTuple("5x5").TupleConcat((HTuple)"11x11").TupleConcat(
                (HTuple)"19x19").TupleConcat((HTuple)"31x31").TupleConcat((HTuple)"61x61").TupleConcat(
                (HTuple)"101x101").TupleConcat((HTuple)"201x201").TupleConcat((HTuple)"501x501"),
                "xF", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test47
            hv_TempNames.Dispose();
            // Eight items under prefix ImaS_. Two items already end in xF while the suffix itself
            // is empty.
            GenSeqName(
                (HTuple)"ImaS_", new HTuple("7x1").TupleConcat((HTuple)"9x9").TupleConcat(
                (HTuple)"19x19").TupleConcat((HTuple)"31x31").TupleConcat((HTuple)"31x31xF").TupleConcat(
                (HTuple)"51x51").TupleConcat((HTuple)"101x101").TupleConcat((HTuple)"101x101xF"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test48
            hv_TempNames.Dispose();
            // Same prefix as Test4 but a different list. These names carry the Appearance label
            // while Test4's carry Edge, because the label comes from the block, not from the
            // prefix.
            GenSeqName(
                (HTuple)"ImaR_", new HTuple("5x1").TupleConcat((HTuple)"5x5").TupleConcat(
                (HTuple)"19x19").TupleConcat((HTuple)"31x31").TupleConcat((HTuple)"31x31xF").TupleConcat(
                (HTuple)"51x51").TupleConcat((HTuple)"101x101").TupleConcat((HTuple)"101x101xF"),
                "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test49
            hv_TempNames.Dispose();
            // The longest list here, thirteen items, still labelled Appearance.
            GenSeqName(
                (HTuple)"ImaG_", new HTuple("5x1").TupleConcat((HTuple)"3x3").TupleConcat(
                (HTuple)"5x5").TupleConcat((HTuple)"19x19").TupleConcat((HTuple)"31x31").TupleConcat(
                (HTuple)"31x31xF").TupleConcat((HTuple)"80x1").TupleConcat((HTuple)"1x80").TupleConcat(
                (HTuple)"51x51").TupleConcat((HTuple)"101x101").TupleConcat((HTuple)"101x101xF").TupleConcat(
                (HTuple)"201x1").TupleConcat((HTuple)"1x201"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }




            //Test50
            hv_TempNames.Dispose();
            // Seven single-letter or two-letter items with suffix _1x1. It is the last Appearance
            // image block.
            GenSeqName(
                (HTuple)"Ima", new HTuple("R").TupleConcat((HTuple)"G").TupleConcat((HTuple)"B").TupleConcat(
                (HTuple)"H").TupleConcat((HTuple)"S").TupleConcat((HTuple)"V").TupleConcat(
                (HTuple)"RB"), "_1x1", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test51
            hv_TempNames.Dispose();
            // The only Appearance region block, with seven items under prefix RegC04.
            GenSeqName(
                (HTuple)"RegC04", new HTuple("Inter").TupleConcat((HTuple)"Diff").TupleConcat(
                (HTuple)"Clip").TupleConcat((HTuple)"V").TupleConcat((HTuple)"LineV").TupleConcat(
                (HTuple)"LineH").TupleConcat((HTuple)"Scratch"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_AppearanceCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }


            //Test52
            hv_TempNames.Dispose();
            // Eleven items under prefix Mean, the third Mean stretch in ColorValueNames and the
            // last color-value block.
            GenSeqName(
                (HTuple)"Mean", new HTuple("H").TupleConcat((HTuple)"S").TupleConcat((HTuple)"V").TupleConcat(
                (HTuple)"R").TupleConcat((HTuple)"G").TupleConcat((HTuple)"B").TupleConcat(
                (HTuple)"HOut").TupleConcat((HTuple)"VOut").TupleConcat((HTuple)"ROut").TupleConcat(
                (HTuple)"BOut").TupleConcat((HTuple)"RB"), "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                  hv_TempNames);
                hv_ColorValueNames.Dispose();
                hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
            }
            //Test53
            hv_TempNames.Dispose();
            // The only Measure image block, with two items and suffix _1x1. It closes ImageNames,
            // so these are its final entries.
            GenSeqName(
                (HTuple)"ImaC05", new HTuple("Gray").TupleConcat((HTuple)"R"), "_1x1",
                out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_ImageNames = hv_ImageNames.TupleConcat(
                  hv_TempNames);
                hv_ImageNames.Dispose();
                hv_ImageNames = ExpTmpLocalVar_ImageNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                // Repeats the Measure label by this block's count. Afterwards, ImageNames and
                // ImageType have equal length as long as every block kept the pattern.
                HTuple
                  ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(
                  hv_MeaCuType.TupleRepeat(hv_TempType));
                hv_ImageType.Dispose();
                hv_ImageType = ExpTmpLocalVar_ImageType;
            }
            //Test54
            hv_TempNames.Dispose();
            // The only Measure region block and the last block overall. With its single item,
            // RegionType gains one Measure label if GenSeqName returns one name.
            GenSeqName(
                (HTuple)"RegC05", (HTuple)"Inter4", "", out hv_TempNames);
            {
                HTuple
                  ExpTmpLocalVar_RegionNames = hv_RegionNames.TupleConcat(
                  hv_TempNames);
                hv_RegionNames.Dispose();
                hv_RegionNames = ExpTmpLocalVar_RegionNames;
            }
            {
                HTuple
                  ExpTmpLocalVar_TempType = hv_TempNames.TupleLength(
                  );
                hv_TempType.Dispose();
                hv_TempType = ExpTmpLocalVar_TempType;
            }
            {
                HTuple
                  ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(
                  hv_MeaCuType.TupleRepeat(hv_TempType));
                hv_RegionType.Dispose();
                hv_RegionType = ExpTmpLocalVar_RegionType;
            }

            // The name lists are published only after every block has appended, so the globals
            // receive complete lists. Each setter gets a new HTuple built from the output, a
            // separate object from the out variable the caller receives. The type tuples and the
            // info name lists are not passed to any global here.
            ExpSetGlobalVar_gImageNames(new HTuple(hv_ImageNames));
            ExpSetGlobalVar_gRegionNames(new HTuple(hv_RegionNames));
            ExpSetGlobalVar_gColorValueNames(new HTuple(hv_ColorValueNames));
            hv_MeasureItem.Dispose();
            // The empty tuple set earlier is disposed first. MeasureItem then becomes a new HTuple
            // built from what the C5_Names getter returns at this moment.
            hv_MeasureItem = new HTuple(ExpGetGlobalVar_C5_Names());



            //DebugInfo
            hv_Repeat1.Dispose();
            // Each call receives a finished name list and a label string naming it. hv_Repeat1 is
            // disposed before each call because every call replaces its content.
            GetRepeatTuple(hv_ImageNames, (HTuple)"ImageNames", out hv_Repeat1);
            hv_Repeat1.Dispose();
            GetRepeatTuple(hv_RegionNames, (HTuple)"RegionNames", out hv_Repeat1);
            hv_Repeat1.Dispose();
            GetRepeatTuple(hv_ColorValueNames, (HTuple)"ColorValueNames", out hv_Repeat1);

            // Success path: every local tuple is released here. The out tuples are not disposed,
            // because the caller receives and keeps them.
            hv_EdgeCuType.Dispose(); hv_InterCuType.Dispose(); hv_PrintCuType.Dispose(); hv_PianCuType.Dispose(); hv_AppearanceCuType.Dispose(); hv_MeaCuType.Dispose(); hv_TempNames.Dispose(); hv_TempType.Dispose(); hv_Repeat1.Dispose();

            // Returns with all eight out tuples assigned. The name lists and their type lists have
            // grown in the same block order.
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Only HalconException is caught. The same locals are released as on the success path,
            // and the out tuples keep whatever contents they had when the failure occurred.
            hv_EdgeCuType.Dispose(); hv_InterCuType.Dispose(); hv_PrintCuType.Dispose(); hv_PianCuType.Dispose(); hv_AppearanceCuType.Dispose(); hv_MeaCuType.Dispose(); hv_TempNames.Dispose(); hv_TempType.Dispose(); hv_Repeat1.Dispose();

            // Rethrows the caught HalconException, so any failure in GenSeqName, a tuple operation
            // or a global accessor stops the whole build. Exceptions of other types pass through
            // without this cleanup.
            throw HDevExpDefaultException;
        }
    }
}
