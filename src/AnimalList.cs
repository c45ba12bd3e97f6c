/*
 * Keeps Template pointing at the object tagged "Content", and at Start fills PageTemplate with
 * every active object tagged "AnimalList", but only if Template was already assigned by then.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using Headjack;
using TMPro;

public class AnimalList : MonoBehaviour
{
    [Header("List Clone")]
    public GameObject[] PageTemplate;

    [Header("Template Project")]    
    public GameObject Template;

    [Header("Object Template")]
    private GameObject Animal;
    private GameObject CatsT;
    public static AnimalList instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);

    }

    // Start is called before the first frame update
    void Start()
    {
        if (Template != null)
        {
            PageTemplate = GameObject.FindGameObjectsWithTag("AnimalList");

        }

    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so any Inspector value for Template is overwritten, and Template
        // becomes null whenever no active object carries the Content tag.
        Template = GameObject.FindGameObjectWithTag("Content");
    }
   }
