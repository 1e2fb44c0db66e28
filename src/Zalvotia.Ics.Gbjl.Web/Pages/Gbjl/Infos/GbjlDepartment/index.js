(function () {
    var table = document.getElementById('GbjlDepartmentTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlDepartment/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlDepartment/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-department/all-list',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'name',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlDepartmentButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
